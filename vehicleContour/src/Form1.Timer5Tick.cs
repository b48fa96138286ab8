/*
 * Runs one acquisition and control step of the vehicle contour form on each tick. Weight is shown
 * from the FPGA load channels or from BADB, and up to seven binary sensor flags are decoded from
 * the FPGA or MCU key byte. The latest scans of the left, right and front lidars are copied into
 * shared arrays and filtered to each lidar's configured box. The counts drive panel colours and
 * the front distance. While isStartTest is set, each tick appends scans, widths, distances and
 * flags to parallel per-vehicle lists, launches the load test thread once and takes camera
 * pictures at configured moments. After enough ticks with the left or right lidar empty, the test
 * closes, the LED is updated and result computation starts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using rod4plus;

namespace vehicleContour
{
    public partial class Form1 : Form
    {


        private void timer5_Tick(object sender, EventArgs e)
        {
            // Every step shares one try with an empty catch. An exception anywhere, for example
            // from a sensor object or a bad index, ends this tick without a message. All later
            // steps, including the once-per-second statistics at the bottom, are skipped until the
            // next tick.
            try
            {
                // These are per-tick counters, reset on every call. Only the left lidar's
                // measurement pass fills them, and they feed the trailer-head and towing-pin
                // status flags.
                int gcnum = 0;
                int qiannun = 0;
                // The two weight sources are exclusive: the FPGA branch is taken first and BADB is
                // used only when FPGA reading is off. The MCU signal block further down is a
                // separate check, so it can run together with either source.
                if (isReadingFpgaData)
                {
                    // Each load channel is (raw sample minus stored zero) times a scale factor,
                    // truncated to int by the cast. Channel numbers in chanelconfigdata are
                    // 1-based, hence the -1 index. Example: raw 1500, zero 1000, factor 2.5 gives
                    // (1500 - 1000) * 2.5 = 1250.
                    leftzz = (int)((gab100.CHADBUF[chanelconfigdata.LEFTZZ - 1] - leftzzzero) * forceconfigdata.Leftzz);
                    rightzz = (int)((gab100.CHADBUF[chanelconfigdata.RIGHTZZ - 1] - rightzzzero) * forceconfigdata.Rightzz);
                    frontzz = (int)((gab100.CHADBUF[chanelconfigdata.FrontZz - 1] - frontzzzero) * forceconfigdata.Frontzz);
                    // The displayed weight is the plain integer sum of the left, right and front
                    // channels, recomputed from scratch on every tick.
                    Msg(labelweight, panelweight, (leftzz + rightzz + frontzz).ToString(), Color.Lime);
                    // Only when the FPGA board reports an MCU are the binary sensor flags taken
                    // from its keyandgd byte. Without an MCU they come only from the gab_mcu block
                    // further down, if that is enabled.
                    if (fpgaconfigdata.IsContainMcu)
                    {
                        #region 重简和重载信号
                        // Zjgd1 selects a bit 1..8 of keyandgd (mask 0x1 << (n-1)), and
                        // Zjeffectivegd1 selects the active level. With Zjgd1 = 3 and
                        // Zjeffectivegd1 = 1, the test is (byte & 0x4) == 0x4, true when the bit
                        // is set. With Zjeffectivegd1 = 0 it is (byte & 0x4) == 0, true when
                        // clear. Any other level value such as 2 compares against 0x8 and can
                        // never match.
                        switch (chanelconfigdata.Zjgd1)
                        {
                            case 1:
                                iszjgd1 = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd1 * 0x1);
                                break;
                            case 2:
                                iszjgd1 = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd1 * 0x2);
                                break;
                            case 3:
                                iszjgd1 = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd1 * 0x4);
                                break;
                            case 4:
                                iszjgd1 = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd1 * 0x8);
                                break;
                            case 5:
                                iszjgd1 = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd1 * 0x10);
                                break;
                            case 6:
                                iszjgd1 = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd1 * 0x20);
                                break;
                            case 7:
                                iszjgd1 = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd1 * 0x40);
                                break;
                            case 8:
                                iszjgd1 = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd1 * 0x80);
                                break;
                        }
                        // If Zjgd1 is outside 1..8, no case runs and iszjgd1 keeps its value from
                        // an earlier tick. The panel is still recoloured from that kept value.
                        panelZJGD1.BackColor = iszjgd1 ? Color.Lime : Color.Silver;
                        switch (chanelconfigdata.Zjgd2)
                        {
                            case 1:
                                iszjgd2 = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd2 * 0x1);
                                break;
                            case 2:
                                iszjgd2 = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd2 * 0x2);
                                break;
                            case 3:
                                iszjgd2 = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd2 * 0x4);
                                break;
                            case 4:
                                iszjgd2 = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd2 * 0x8);
                                break;
                            case 5:
                                iszjgd2 = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd2 * 0x10);
                                break;
                            case 6:
                                iszjgd2 = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd2 * 0x20);
                                break;
                            case 7:
                                iszjgd2 = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd2 * 0x40);
                                break;
                            case 8:
                                iszjgd2 = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd2 * 0x80);
                                break;
                        }
                        panelZJGD2.BackColor = iszjgd2 ? Color.Lime : Color.Silver;
                        switch (chanelconfigdata.Zjgd3)
                        {
                            case 1:
                                iszjgd3 = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd3 * 0x1);
                                break;
                            case 2:
                                iszjgd3 = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd3 * 0x2);
                                break;
                            case 3:
                                iszjgd3 = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd3 * 0x4);
                                break;
                            case 4:
                                iszjgd3 = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd3 * 0x8);
                                break;
                            case 5:
                                iszjgd3 = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd3 * 0x10);
                                break;
                            case 6:
                                iszjgd3 = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd3 * 0x20);
                                break;
                            case 7:
                                iszjgd3 = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd3 * 0x40);
                                break;
                            case 8:
                                iszjgd3 = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd3 * 0x80);
                                break;
                        }
                        panelZJGD3.BackColor = iszjgd3 ? Color.Lime : Color.Silver;
                        switch (chanelconfigdata.Zjgd4)
                        {
                            case 1:
                                iszjgd4 = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd4 * 0x1);
                                break;
                            case 2:
                                iszjgd4 = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd4 * 0x2);
                                break;
                            case 3:
                                iszjgd4 = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd4 * 0x4);
                                break;
                            case 4:
                                iszjgd4 = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd4 * 0x8);
                                break;
                            case 5:
                                iszjgd4 = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd4 * 0x10);
                                break;
                            case 6:
                                iszjgd4 = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd4 * 0x20);
                                break;
                            case 7:
                                iszjgd4 = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd4 * 0x40);
                                break;
                            case 8:
                                iszjgd4 = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd4 * 0x80);
                                break;
                        }
                        panelZJGD4.BackColor = iszjgd4 ? Color.Lime : Color.Silver;
                        switch (chanelconfigdata.Zjgd5)
                        {
                            case 1:
                                iszjgd5 = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd5 * 0x1);
                                break;
                            case 2:
                                iszjgd5 = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd5 * 0x2);
                                break;
                            case 3:
                                iszjgd5 = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd5 * 0x4);
                                break;
                            case 4:
                                iszjgd5 = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd5 * 0x8);
                                break;
                            case 5:
                                iszjgd5 = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd5 * 0x10);
                                break;
                            case 6:
                                iszjgd5 = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd5 * 0x20);
                                break;
                            case 7:
                                iszjgd5 = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd5 * 0x40);
                                break;
                            case 8:
                                iszjgd5 = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd5 * 0x80);
                                break;
                        }
                        panelZJGD5.BackColor = iszjgd5 ? Color.Lime : Color.Silver;
                        // The Zzjgd and Zzcgd flags use the same bit-select scheme, with their own
                        // level fields Zzjgdeffctive and Zzcgdeffctive, and colour panelZZJ and
                        // panelZZC.
                        switch (chanelconfigdata.Zzjgd)
                        {
                            case 1:
                                iszzjgd = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zzjgdeffctive * 0x1);
                                break;
                            case 2:
                                iszzjgd = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zzjgdeffctive * 0x2);
                                break;
                            case 3:
                                iszzjgd = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zzjgdeffctive * 0x4);
                                break;
                            case 4:
                                iszzjgd = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zzjgdeffctive * 0x8);
                                break;
                            case 5:
                                iszzjgd = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zzjgdeffctive * 0x10);
                                break;
                            case 6:
                                iszzjgd = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zzjgdeffctive * 0x20);
                                break;
                            case 7:
                                iszzjgd = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zzjgdeffctive * 0x40);
                                break;
                            case 8:
                                iszzjgd = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zzjgdeffctive * 0x80);
                                break;
                        }
                        panelZZJ.BackColor = iszzjgd ? Color.Lime : Color.Silver;
                        switch (chanelconfigdata.Zzcgd)
                        {
                            case 1:
                                iszzcgd = (gab100.keyandgd & 0x1) == (chanelconfigdata.Zzcgdeffctive * 0x1);
                                break;
                            case 2:
                                iszzcgd = (gab100.keyandgd & 0x2) == (chanelconfigdata.Zzcgdeffctive * 0x2);
                                break;
                            case 3:
                                iszzcgd = (gab100.keyandgd & 0x4) == (chanelconfigdata.Zzcgdeffctive * 0x4);
                                break;
                            case 4:
                                iszzcgd = (gab100.keyandgd & 0x8) == (chanelconfigdata.Zzcgdeffctive * 0x8);
                                break;
                            case 5:
                                iszzcgd = (gab100.keyandgd & 0x10) == (chanelconfigdata.Zzcgdeffctive * 0x10);
                                break;
                            case 6:
                                iszzcgd = (gab100.keyandgd & 0x20) == (chanelconfigdata.Zzcgdeffctive * 0x20);
                                break;
                            case 7:
                                iszzcgd = (gab100.keyandgd & 0x40) == (chanelconfigdata.Zzcgdeffctive * 0x40);
                                break;
                            case 8:
                                iszzcgd = (gab100.keyandgd & 0x80) == (chanelconfigdata.Zzcgdeffctive * 0x80);
                                break;
                        }
                        panelZZC.BackColor = iszzcgd ? Color.Lime : Color.Silver;
                        #endregion
                    }
                }
                else if (isReadingBADBData)
                {
                    // In BADB mode the weight comes straight from badbconfig.weight, with no zero
                    // offset or scale applied here.
                    Msg(labelweight, panelweight, badbconfig.weight.ToString(), Color.Lime);
                }
                // When the external xzj measurement is ready, its three status flags drive the
                // trailer panels. The left-lidar statuses computed later paint these panels only
                // when it is not ready.
                if (isXzjReady)
                {
                    panelGua.BackColor = xzjmeasure.GuaCheTou_Status ? Color.Lime : Color.Silver;
                    panelQian.BackColor = xzjmeasure.QianYinCheWei_Status ? Color.Lime : Color.Silver;
                    panelXiao.BackColor = xzjmeasure.QianYinXiao_Status ? Color.Lime : Color.Silver;
                }
                // This repeats the FPGA signal decoding against gab_mcu.keyandgd. It runs after
                // the FPGA block, so when both are active the MCU values overwrite the flags and
                // panel colours set above.
                if (isReadingMcuData)
                {
                    #region 重简和重载信号
                    // The configuration fields and result flags are shared with the FPGA block:
                    // the same iszjgd1..5, iszzjgd and iszzcgd are written whichever source is
                    // used.
                    switch (chanelconfigdata.Zjgd1)
                    {
                        case 1:
                            iszjgd1 = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd1 * 0x1);
                            break;
                        case 2:
                            iszjgd1 = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd1 * 0x2);
                            break;
                        case 3:
                            iszjgd1 = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd1 * 0x4);
                            break;
                        case 4:
                            iszjgd1 = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd1 * 0x8);
                            break;
                        case 5:
                            iszjgd1 = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd1 * 0x10);
                            break;
                        case 6:
                            iszjgd1 = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd1 * 0x20);
                            break;
                        case 7:
                            iszjgd1 = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd1 * 0x40);
                            break;
                        case 8:
                            iszjgd1 = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd1 * 0x80);
                            break;
                    }
                    panelZJGD1.BackColor = iszjgd1 ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zjgd2)
                    {
                        case 1:
                            iszjgd2 = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd2 * 0x1);
                            break;
                        case 2:
                            iszjgd2 = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd2 * 0x2);
                            break;
                        case 3:
                            iszjgd2 = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd2 * 0x4);
                            break;
                        case 4:
                            iszjgd2 = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd2 * 0x8);
                            break;
                        case 5:
                            iszjgd2 = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd2 * 0x10);
                            break;
                        case 6:
                            iszjgd2 = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd2 * 0x20);
                            break;
                        case 7:
                            iszjgd2 = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd2 * 0x40);
                            break;
                        case 8:
                            iszjgd2 = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd2 * 0x80);
                            break;
                    }
                    panelZJGD2.BackColor = iszjgd2 ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zjgd3)
                    {
                        case 1:
                            iszjgd3 = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd3 * 0x1);
                            break;
                        case 2:
                            iszjgd3 = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd3 * 0x2);
                            break;
                        case 3:
                            iszjgd3 = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd3 * 0x4);
                            break;
                        case 4:
                            iszjgd3 = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd3 * 0x8);
                            break;
                        case 5:
                            iszjgd3 = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd3 * 0x10);
                            break;
                        case 6:
                            iszjgd3 = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd3 * 0x20);
                            break;
                        case 7:
                            iszjgd3 = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd3 * 0x40);
                            break;
                        case 8:
                            iszjgd3 = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd3 * 0x80);
                            break;
                    }
                    panelZJGD3.BackColor = iszjgd3 ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zjgd4)
                    {
                        case 1:
                            iszjgd4 = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd4 * 0x1);
                            break;
                        case 2:
                            iszjgd4 = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd4 * 0x2);
                            break;
                        case 3:
                            iszjgd4 = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd4 * 0x4);
                            break;
                        case 4:
                            iszjgd4 = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd4 * 0x8);
                            break;
                        case 5:
                            iszjgd4 = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd4 * 0x10);
                            break;
                        case 6:
                            iszjgd4 = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd4 * 0x20);
                            break;
                        case 7:
                            iszjgd4 = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd4 * 0x40);
                            break;
                        case 8:
                            iszjgd4 = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd4 * 0x80);
                            break;
                    }
                    panelZJGD4.BackColor = iszjgd4 ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zjgd5)
                    {
                        case 1:
                            iszjgd5 = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zjeffectivegd5 * 0x1);
                            break;
                        case 2:
                            iszjgd5 = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zjeffectivegd5 * 0x2);
                            break;
                        case 3:
                            iszjgd5 = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zjeffectivegd5 * 0x4);
                            break;
                        case 4:
                            iszjgd5 = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zjeffectivegd5 * 0x8);
                            break;
                        case 5:
                            iszjgd5 = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zjeffectivegd5 * 0x10);
                            break;
                        case 6:
                            iszjgd5 = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zjeffectivegd5 * 0x20);
                            break;
                        case 7:
                            iszjgd5 = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zjeffectivegd5 * 0x40);
                            break;
                        case 8:
                            iszjgd5 = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zjeffectivegd5 * 0x80);
                            break;
                    }
                    panelZJGD5.BackColor = iszjgd5 ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zzjgd)
                    {
                        case 1:
                            iszzjgd = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zzjgdeffctive * 0x1);
                            break;
                        case 2:
                            iszzjgd = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zzjgdeffctive * 0x2);
                            break;
                        case 3:
                            iszzjgd = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zzjgdeffctive * 0x4);
                            break;
                        case 4:
                            iszzjgd = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zzjgdeffctive * 0x8);
                            break;
                        case 5:
                            iszzjgd = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zzjgdeffctive * 0x10);
                            break;
                        case 6:
                            iszzjgd = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zzjgdeffctive * 0x20);
                            break;
                        case 7:
                            iszzjgd = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zzjgdeffctive * 0x40);
                            break;
                        case 8:
                            iszzjgd = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zzjgdeffctive * 0x80);
                            break;
                    }
                    panelZZJ.BackColor = iszzjgd ? Color.Lime : Color.Silver;
                    switch (chanelconfigdata.Zzcgd)
                    {
                        case 1:
                            iszzcgd = (gab_mcu.keyandgd & 0x1) == (chanelconfigdata.Zzcgdeffctive * 0x1);
                            break;
                        case 2:
                            iszzcgd = (gab_mcu.keyandgd & 0x2) == (chanelconfigdata.Zzcgdeffctive * 0x2);
                            break;
                        case 3:
                            iszzcgd = (gab_mcu.keyandgd & 0x4) == (chanelconfigdata.Zzcgdeffctive * 0x4);
                            break;
                        case 4:
                            iszzcgd = (gab_mcu.keyandgd & 0x8) == (chanelconfigdata.Zzcgdeffctive * 0x8);
                            break;
                        case 5:
                            iszzcgd = (gab_mcu.keyandgd & 0x10) == (chanelconfigdata.Zzcgdeffctive * 0x10);
                            break;
                        case 6:
                            iszzcgd = (gab_mcu.keyandgd & 0x20) == (chanelconfigdata.Zzcgdeffctive * 0x20);
                            break;
                        case 7:
                            iszzcgd = (gab_mcu.keyandgd & 0x40) == (chanelconfigdata.Zzcgdeffctive * 0x40);
                            break;
                        case 8:
                            iszzcgd = (gab_mcu.keyandgd & 0x80) == (chanelconfigdata.Zzcgdeffctive * 0x80);
                            break;
                    }
                    panelZZC.BackColor = iszzcgd ? Color.Lime : Color.Silver;
                    #endregion
                }
                // The left lidar is processed only after its driver reports initialisation.
                // Otherwise dataintXleft/Y and activePointLeft keep their previous values for the
                // rest of this tick.
                if (laserLeft._IsInitialed)
                {
                    // MDILengthList is read once into a local, so every loop below uses the same
                    // scan and the same count.
                    List<LaserPoint> leftLaserList = laserLeft.MDILengthList;
                    int cout = leftLaserList.Count();
                    if (cout > 0)
                    {

                        // The scan is copied into the shared dataintXleft/Y arrays that are later
                        // serialised whole. Entries past this scan's count keep whatever they last
                        // held.
                        for (int i = 0; i < cout; i++)
                        {
                            dataintXleft[i] = leftLaserList[i].X;
                            dataintYleft[i] = leftLaserList[i].Y;
                        }
                        // Background checking is one-shot. The request flag is cleared first, so
                        // the check runs on exactly one scan per request, and measurement stays
                        // disabled until isCreateBackgroundFinishedLeft is set at the end.
                        if (isCreateBackgroundLeft)
                        {

                            isCreateBackgroundLeft = false;
                            vehicleDataLeftX.Clear();
                            vehicleDataLeftY.Clear();

                            for (int i = 0; i < cout; i++)
                            {
                                // The measurement box uses strict bounds on all four edges, and
                                // the top edge is pulled in by 100 (edgeY2 - 100). Points exactly
                                // on an edge or within that margin are never counted.
                                if (dataintXleft[i] > leftlaserinfo.edgeX1 && dataintXleft[i] < leftlaserinfo.edgeX2 && dataintYleft[i] > leftlaserinfo.edgeY1 && dataintYleft[i] < leftlaserinfo.edgeY2 - 100)
                                {
                                    vehicleDataLeftX.Add(dataintXleft[i]);
                                    vehicleDataLeftY.Add(dataintYleft[i]);
                                }
                            }
                            activePointLeft = vehicleDataLeftX.Count();
                            if (activePointLeft > 0)
                            {
                                // Any point inside the box on the background scan is logged as an
                                // object in the monitored area, with its count. The check still
                                // completes and enables measurement.
                                LogWarning("背景参数：左雷达监控区域有物体，物体点数=" + activePointLeft);
                            }
                            else
                            {
                                LogMessage("背景参数：左雷达监控区域正常");
                            }

                            // The same lists are reused as scratch for the second background test,
                            // so they are cleared again. Their contents after background checking
                            // are only the near-origin points.
                            vehicleDataLeftX.Clear();
                            vehicleDataLeftY.Clear();
                            for (int i = 0; i < cout; i++)
                            {
                                // Points with both coordinates strictly between 0 and 50 are
                                // counted as obstructions on the lens, per the log text. A point
                                // at exactly (0, 0) is excluded by the strict bounds.
                                if (dataintXleft[i] > 0 && dataintXleft[i] < 50 && dataintYleft[i] > 0 && dataintYleft[i] < 50)
                                {
                                    vehicleDataLeftX.Add(dataintXleft[i]);
                                    vehicleDataLeftY.Add(dataintYleft[i]);
                                }
                            }
                            activePointLeft = vehicleDataLeftX.Count();
                            if (activePointLeft > 0)
                            {
                                LogWarning("背景参数：左雷达激光镜头有污染物，遮挡点数=" + activePointLeft);
                            }
                            else
                            {
                                LogMessage("背景参数：左雷达激光镜头正常\r\n");
                            }
                            // This flag is what later ticks test. It is never cleared here, so
                            // once set the measurement pass runs on every scan.
                            isCreateBackgroundFinishedLeft = true;

                        }


                        #region 车身轮廓图1、测量区域判断
                        // The measurement pass rebuilds the in-box point list from the current
                        // scan. It also counts points in two height bands measured down from
                        // edgeY2, which are compared with thresholds from xzjdata.
                        if (isCreateBackgroundFinishedLeft)
                        {
                            vehicleDataLeftX.Clear();
                            vehicleDataLeftY.Clear();
                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXleft[i] > leftlaserinfo.edgeX1 && dataintXleft[i] < leftlaserinfo.edgeX2 && dataintYleft[i] > leftlaserinfo.edgeY1 && dataintYleft[i] < leftlaserinfo.edgeY2 - 100)
                                {
                                    vehicleDataLeftX.Add(dataintXleft[i]);
                                    vehicleDataLeftY.Add(dataintYleft[i]);
                                    // gcnum counts in-box points with Y strictly between edgeY2 -
                                    // 3000 and edgeY2 - Highest. If Highest is 3000 or more, the
                                    // band is empty and gcnum stays 0.
                                    if (dataintYleft[i] > leftlaserinfo.edgeY2 - 3000 && dataintYleft[i] < leftlaserinfo.edgeY2 - xzjdata.Highest)
                                    {
                                        gcnum++;
                                    }
                                    // qiannun counts in-box points with Y strictly between edgeY2
                                    // - Lowest and edgeY2 - 100, the same top margin as the box.
                                    if (dataintYleft[i] > leftlaserinfo.edgeY2 - xzjdata.Lowest && dataintYleft[i] < leftlaserinfo.edgeY2 - 100)
                                    {
                                        qiannun++;
                                    }
                                }
                            }
                            // activePointLeft is the in-box count used later to decide whether a
                            // vehicle is present, needing at least 2 points, and to drive
                            // testCount.
                            activePointLeft = vehicleDataLeftX.Count();

                            // Example: with MinPointsOfGua 5 and MostPointsOfQian 3, gcnum 8 and
                            // qiannun 1 give Gua true, Qian true (1 < 3) and Xiao false (1 is not
                            // > 3). When qiannun equals MostPointsOfQian exactly, both Qian and
                            // Xiao are false.
                            GuaCheTou_Status = gcnum > xzjdata.MinPointsOfGua;
                            QianYinCheWei_Status = qiannun < xzjdata.MostPointsOfQian;
                            QianYinXiao_Status = gcnum > xzjdata.MinPointsOfGua && qiannun > xzjdata.MostPointsOfQian;
                            // These local statuses colour the trailer panels only when xzj is not
                            // ready, so the two sources never paint the same panels in one tick.
                            if (!isXzjReady)
                            {
                                panelGua.BackColor = GuaCheTou_Status ? Color.Lime : Color.Silver;
                                panelQian.BackColor = QianYinCheWei_Status ? Color.Lime : Color.Silver;
                                panelXiao.BackColor = QianYinXiao_Status ? Color.Lime : Color.Silver;
                            }
                        }
                        #endregion
                        #region 车身轮廓图2、显示轮廓图
                        // In calibration mode the raw scan is drawn. The single-lidar view gets
                        // the box edges, and the combined left/right view gets index 0 for left
                        // and 1 for right.
                        if (isDemarcate)
                        {
                            if (radioButtonLeftLaser.Checked)
                            {
                                Ref_demarcatecontour(leftLaserList, leftlaserinfo.edgeX1, leftlaserinfo.edgeX2, leftlaserinfo.edgeY1, leftlaserinfo.edgeY2);
                            }
                            else if (radioButtonLeftAndRight.Checked)
                            {
                                ref_imagedataDemarcateLR(0, leftLaserList);
                            }
                        }
                        #endregion
                    }
                }
                // The right lidar follows the left one: copy the scan, run the one-shot background
                // check, then count in-box points. No height bands are counted here.
                if (laserRight._IsInitialed)
                {
                    List<LaserPoint> righttLaserList = laserRight.MDILengthList;
                    int cout = righttLaserList.Count();
                    if (cout > 0)
                    {

                        for (int i = 0; i < cout; i++)
                        {
                            dataintXright[i] = righttLaserList[i].X;
                            dataintYright[i] = righttLaserList[i].Y;
                        }
                        // This uses the same one-shot background pattern as the left side, with
                        // isCreateBackgroundFinishedRight gating the measurement below.
                        if (isCreateBackgroundRight)
                        {
                            isCreateBackgroundRight = false;
                            vehicleDataRightX.Clear();
                            vehicleDataRightY.Clear();

                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXright[i] > rightlaserinfo.edgeX1 && dataintXright[i] < rightlaserinfo.edgeX2 && dataintYright[i] > rightlaserinfo.edgeY1 && dataintYright[i] < rightlaserinfo.edgeY2 - 100)
                                {
                                    vehicleDataRightX.Add(dataintXright[i]);
                                    vehicleDataRightY.Add(dataintYright[i]);
                                }
                            }
                            activePointRight = vehicleDataRightX.Count();
                            if (activePointRight > 0)
                            {
                                LogWarning("背景参数：右雷达监控区域有物体，物体点数=" + activePointRight);
                            }
                            else
                            {
                                LogMessage("背景参数：右雷达监控区域正常");
                            }

                            vehicleDataRightX.Clear();
                            vehicleDataRightY.Clear();
                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXright[i] > 0 && dataintXright[i] < 50 && dataintYright[i] > 0 && dataintYright[i] < 50)
                                {
                                    vehicleDataRightX.Add(dataintXright[i]);
                                    vehicleDataRightY.Add(dataintYright[i]);
                                }
                            }
                            activePointRight = vehicleDataRightX.Count();
                            if (activePointRight > 0)
                            {
                                LogWarning("背景参数：右雷达激光镜头有污染物，遮挡点数=" + activePointRight);
                            }
                            else
                            {
                                LogMessage("背景参数：右雷达激光镜头正常");
                            }
                            isCreateBackgroundFinishedRight = true;

                        }

                        #region 车身轮廓图1、测量区域判断

                        // The right measurement only rebuilds the in-box list and sets
                        // activePointRight. That count, with activePointLeft, decides vehicle
                        // presence during a test.
                        if (isCreateBackgroundFinishedRight)
                        {
                            vehicleDataRightX.Clear();
                            vehicleDataRightY.Clear();
                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXright[i] > rightlaserinfo.edgeX1 && dataintXright[i] < rightlaserinfo.edgeX2 && dataintYright[i] > rightlaserinfo.edgeY1 && dataintYright[i] < rightlaserinfo.edgeY2 - 100)
                                {
                                    vehicleDataRightX.Add(dataintXright[i]);
                                    vehicleDataRightY.Add(dataintYright[i]);
                                }
                            }
                            activePointRight = vehicleDataRightX.Count();


                        }
                        #endregion
                        #region 车身轮廓图2、显示轮廓图
                        if (isDemarcate)
                        {
                            if (radioButtonRightLaser.Checked)
                            {
                                Ref_demarcatecontour(righttLaserList, rightlaserinfo.edgeX1, rightlaserinfo.edgeX2, rightlaserinfo.edgeY1, rightlaserinfo.edgeY2);
                            }
                            else if (radioButtonLeftAndRight.Checked)
                            {
                                ref_imagedataDemarcateLR(1, righttLaserList);
                            }
                        }
                        #endregion
                    }
                }
                // The front lidar supplies the front distance, realFrontDistance, and the
                // isVehicleInArea flag, in addition to its point count.
                if (laserFront._IsInitialed)
                {
                    List<LaserPoint> frontLaserList = laserFront.MDILengthList;

                    int cout = frontLaserList.Count();
                    if (cout > 0)
                    {

                        for (int i = 0; i < cout; i++)
                        {
                            dataintXfront[i] = frontLaserList[i].X;
                            dataintYfront[i] = frontLaserList[i].Y;
                        }

                        if (isCreateBackgroundFront)
                        {
                            isCreateBackgroundFront = false;
                            vehicleDataFrontX.Clear();
                            vehicleDataFrontY.Clear();

                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXfront[i] > frontlaserinfo.edgeX1 && dataintXfront[i] < frontlaserinfo.edgeX2 && dataintYfront[i] > frontlaserinfo.edgeY1 && dataintYfront[i] < frontlaserinfo.edgeY2 - 100)
                                {
                                    vehicleDataFrontX.Add(dataintXfront[i]);
                                    vehicleDataFrontY.Add(dataintYfront[i]);
                                }
                            }
                            activePointFront = vehicleDataFrontX.Count();
                            if (activePointFront > 0)
                            {
                                LogWarning("背景参数：前雷达监控区域有物体，物体点数=" + activePointFront);
                            }
                            else
                            {
                                LogMessage("背景参数：前雷达监控区域正常");
                            }
                            vehicleDataFrontX.Clear();
                            vehicleDataFrontY.Clear();

                            for (int i = 0; i < cout; i++)
                            {
                                if (dataintXfront[i] > 0 && dataintXfront[i] < 50 && dataintYfront[i] > 0 && dataintYfront[i] < 50)
                                {
                                    vehicleDataFrontX.Add(dataintXfront[i]);
                                    vehicleDataFrontY.Add(dataintYfront[i]);
                                }
                            }
                            activePointFront = vehicleDataFrontX.Count();
                            if (activePointFront > 0)
                            {
                                LogWarning("背景参数：前雷达激光镜头有污染物，遮挡点数=" + activePointFront);
                            }
                            else
                            {
                                LogMessage("背景参数：前雷达激光镜头正常");
                            }
                            isCreateBackgroundFinishedFront = true;

                        }


                        #region 车身轮廓图1、测量区域判断
                        if (isCreateBackgroundFinishedFront)
                        {
                            vehicleDataFrontX.Clear();
                            vehicleDataFrontY.Clear();

                            for (int i = 0; i < cout; i++)
                            {
                                // The front measurement box runs up to edgeY2 itself, without the
                                // 100 margin used in the front background check and in the left
                                // and right boxes.
                                if (dataintXfront[i] > frontlaserinfo.edgeX1 && dataintXfront[i] < frontlaserinfo.edgeX2 && dataintYfront[i] > frontlaserinfo.edgeY1 && dataintYfront[i] < frontlaserinfo.edgeY2)
                                {
                                    vehicleDataFrontX.Add(dataintXfront[i]);
                                    vehicleDataFrontY.Add(dataintYfront[i]);
                                }
                            }
                            activePointFront = vehicleDataFrontX.Count();
                            // At least StartPoints in-box points are needed before any distance is
                            // computed. Otherwise the distance falls back to STARTDISTANCE and the
                            // vehicle is marked absent.
                            if (activePointFront >= backdata.StartPoints)
                            {


                                // xlist is the same List object as vehicleDataFrontX, not a copy,
                                // so Sort leaves vehicleDataFrontX itself in ascending X order.
                                List<int> xlist = vehicleDataFrontX;
                                xlist.Sort();
                                int i = 0;
                                // During a test, the ascending list is scanned for the first X
                                // within ProcessLengthWc of the previous distance. All smaller
                                // values before it are dropped from the count.
                                if (isStartTest) //测量阶段，可以过滤噪点
                                {
                                    for (i = 0; i < activePointFront; i++)
                                    {
                                        // Example: xlist [800, 5000, 5010, 5020], preFrontLength
                                        // 5005, ProcessLengthWc 50. The value 800 is 4205 away and
                                        // skipped, and 5000 is 5 away, so i stops at 1. If no
                                        // value is close, i reaches activePointFront and the count
                                        // becomes 0.
                                        if (Math.Abs(xlist[i] - preFrontLength) <= backdata.ProcessLengthWc)
                                            break;
                                    }
                                    // Only the leading run of distant values is removed. Values
                                    // after the first close one are kept whatever their distance.
                                    activePointFront -= i;

                                    if (activePointFront >= backdata.StartPoints)
                                    {
                                        // The distance is the integer mean of StartPoints
                                        // consecutive sorted values from i. Any StartPoints other
                                        // than 1, 2 or 3 uses four values. Example: StartPoints 2
                                        // with 5000 and 5011 gives 10011 / 2 = 5005.
                                        if (backdata.StartPoints == 1)
                                            realFrontDistance = xlist[i];
                                        else if (backdata.StartPoints == 2)
                                            realFrontDistance = (xlist[i] + xlist[i + 1]) / 2;
                                        else if (backdata.StartPoints == 3)
                                            realFrontDistance = (xlist[i] + xlist[i + 1] + xlist[i + 2]) / 3;
                                        else
                                            realFrontDistance = (xlist[i] + xlist[i + 1] + xlist[i + 2] + xlist[i + 3]) / 4;

                                        // preFrontLength is updated only here, inside a test. The
                                        // next tick's filter therefore follows the vehicle, while
                                        // outside a test the reference stays at its last value.
                                        preFrontLength = realFrontDistance;
                                        #region 轮廓图测量图片录像触发条件
                                        // isVehicleInArea is the flag other code can use to
                                        // trigger recording. The length panel outline turns red
                                        // and shows the distance while it is set.
                                        isVehicleInArea = true;
                                        RectangleColor(panelFrontLength, Color.Red);
                                        Msg(labelFrontLength, panelFrontLength, realFrontDistance.ToString(), Color.Black);
                                        #endregion
                                    }
                                    else
                                    {
                                        // When filtering leaves too few points, the distance
                                        // resets to STARTDISTANCE and the panel returns to lime
                                        // with dashes. preFrontLength keeps its last value.
                                        realFrontDistance = backdata.STARTDISTANCE;
                                        #region 轮廓图测量图片录像触发条件
                                        isVehicleInArea = false;
                                        RectangleColor(panelFrontLength, Color.Lime);
                                        Msg(labelFrontLength, panelFrontLength, "-----", Color.Black);
                                        #endregion
                                    }
                                }
                                else
                                {
                                    // Outside a test, the same filter and averaging run with a
                                    // fixed 2000 window. This only updates the display, since
                                    // preFrontLength is not stored from this branch.
                                    for (i = 0; i < activePointFront; i++)
                                    {
                                        if (Math.Abs(xlist[i] - preFrontLength) <= 2000)
                                            break;
                                    }
                                    activePointFront -= i;
                                    if (activePointFront >= backdata.StartPoints)
                                    {
                                        if (backdata.StartPoints == 1)
                                            realFrontDistance = xlist[i];
                                        else if (backdata.StartPoints == 2)
                                            realFrontDistance = (xlist[i] + xlist[i + 1]) / 2;
                                        else if (backdata.StartPoints == 3)
                                            realFrontDistance = (xlist[i] + xlist[i + 1] + xlist[i + 2]) / 3;
                                        else
                                            realFrontDistance = (xlist[i] + xlist[i + 1] + xlist[i + 2] + xlist[i + 3]) / 4;
                                        #region 轮廓图测量图片录像触发条件
                                        isVehicleInArea = true;
                                        RectangleColor(panelFrontLength, Color.Red);
                                        Msg(labelFrontLength, panelFrontLength, realFrontDistance.ToString(), Color.Black);
                                        #endregion
                                    }
                                    else
                                    {
                                        realFrontDistance = backdata.STARTDISTANCE;
                                        #region 轮廓图测量图片录像触发条件
                                        isVehicleInArea = false;
                                        RectangleColor(panelFrontLength, Color.Lime);
                                        Msg(labelFrontLength, panelFrontLength, "-----", Color.Black);
                                        #endregion
                                    }
                                }

                            }
                            else
                            {
                                // With fewer than StartPoints raw in-box points, neither filter
                                // runs and the front reading is reset to STARTDISTANCE.
                                realFrontDistance = backdata.STARTDISTANCE;
                                #region 轮廓图测量图片录像触发条件
                                isVehicleInArea = false;
                                RectangleColor(panelFrontLength, Color.Lime);
                                Msg(labelFrontLength, panelFrontLength, "-----", Color.Black);
                                #endregion
                            }
                        }

                        #endregion
                        #region 车身轮廓图2、显示轮廓图

                        // Calibration drawing for the front lidar happens only when its own radio
                        // button is selected. There is no combined view for the front.
                        if (radioButtonFrontLaser.Checked && isDemarcate)
                        {
                            if (radioButtonFrontLaser.Checked)
                            {

                                Ref_demarcatecontour(frontLaserList, frontlaserinfo.edgeX1, frontlaserinfo.edgeX2, frontlaserinfo.edgeY1, frontlaserinfo.edgeY2);
                            }

                        }
                        #endregion

                    }
                }

                #region 测试阶段才有的变量处理及图片抓拍
                // This whole block runs only while a vehicle test is active. It ends on the tick
                // that clears isStartTest, after which collection stops.
                if (isStartTest)
                {
                    // Front picture timing 1, or a weight-only test (ZBZL without LWH), takes the
                    // front picture on the first tick of the test without waiting for the lidars.
                    if (backdata.FrontPictureCaptureTime == 1 || (carTested.ZBZL && !carTested.LWH))//车重和车宽只要有一个需要测量就去抓拍，车宽车重参数要一致
                    {
                        if (!isFrontCaptured && camerainfdata.FrontIsUsed)//测试前激光触发时抓拍
                        {
                            // Each capture writes to a fixed temporary file name. On failure the
                            // path is blanked and the done flag stays false, so the capture is
                            // tried again on later ticks until one succeeds.
                            FrontCapturePath = "tempFront.jpeg";
                            if (!btnJPEGFront_Capture(FrontCapturePath))
                                FrontCapturePath = "";
                            else
                                isFrontCaptured = true;
                        }
                    }

                    // In front-short mode, vehicle presence is judged by the left and right lidars
                    // only, and a missing front reading is replaced by STARTLENGTH.
                    if (backdata.IsFrontShort)
                    {
                        // This overrides the STARTDISTANCE set by the front block with STARTLENGTH
                        // whenever the front lidar has fewer than StartPoints points, so the
                        // length lists never hold STARTDISTANCE in this mode.
                        if (activePointFront < backdata.StartPoints)//处理前光幕没有调节好的问题，全走车道
                        {
                            realFrontDistance = backdata.STARTLENGTH;
                        }
                        // Both side lidars must each see at least 2 in-box points before picture
                        // timing 0 and the zj data collection run.
                        if ((activePointLeft >= 2 && activePointRight >= 2))
                        {
                            #region  图片抓拍
                            if (backdata.FrontPictureCaptureTime == 0)
                            {
                                if (!isFrontCaptured && camerainfdata.FrontIsUsed)//测试前激光触发时抓拍
                                {
                                    FrontCapturePath = "tempFront.jpeg";
                                    if (!btnJPEGFront_Capture(FrontCapturePath))
                                        FrontCapturePath = "";
                                    else
                                        isFrontCaptured = true;
                                }
                            }
                            #endregion
                            #region  重简数据强制测量
                            // Mode 1 with more than one sensor appends all five flags and the
                            // current distance on each tick, until the sensor numbered ZjGdCount
                            // reads active.
                            if (chanelconfigdata.Zjtestmode == 1 && chanelconfigdata.ZjGdCount > 1)
                            {
                                if (!isZjTestFinished)
                                {
                                    zj1ProcessData.Add(iszjgd1);
                                    zj2ProcessData.Add(iszjgd2);
                                    zj3ProcessData.Add(iszjgd3);
                                    zj4ProcessData.Add(iszjgd4);
                                    zj5ProcessData.Add(iszjgd5);
                                    zjLengthProcessData.Add(realFrontDistance);
                                    // Example: with ZjGdCount 3, collection stops on the first
                                    // tick where iszjgd3 is true. A ZjGdCount outside 2..5 never
                                    // finishes here. Mode 1 with one sensor matches none of these
                                    // branches and collects nothing.
                                    if (chanelconfigdata.Zjtestmode == 1)
                                    {
                                        switch (chanelconfigdata.ZjGdCount)
                                        {
                                            case 2:
                                                if (iszjgd2)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 3:
                                                if (iszjgd3)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 4:
                                                if (iszjgd4)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 5:
                                                if (iszjgd5)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        isZjTestFinished = true;
                                    }
                                }
                            }
                            else if (chanelconfigdata.Zjtestmode == 0)
                            {
                                // Mode 0 records only sensor 1 and the distance, marks the test
                                // finished at once, and keeps appending on every later qualifying
                                // tick because it has no finished guard.
                                zj1ProcessData.Add(iszjgd1);
                                zjLengthProcessData.Add(realFrontDistance);
                                isZjTestFinished = true;
                            }
                            else if (chanelconfigdata.Zjtestmode == 2)
                            {
                                // Mode 2 appends all five flags and the distance until finished.
                                // The finish is decided only after the vehicle has gone, in the
                                // testCount stage below.
                                if (!isZjTestFinished)
                                {
                                    zj1ProcessData.Add(iszjgd1);
                                    zj2ProcessData.Add(iszjgd2);
                                    zj3ProcessData.Add(iszjgd3);
                                    zj4ProcessData.Add(iszjgd4);
                                    zj5ProcessData.Add(iszjgd5);
                                    zjLengthProcessData.Add(realFrontDistance);
                                }
                            }

                            #endregion
                        }
                        // Per-tick recording and the load test start happen whenever LWH is not
                        // being tested. Otherwise they need both side lidars to see the vehicle,
                        // so idle ticks before arrival add nothing.
                        if (!carTested.LWH || (activePointLeft >= 2 && activePointRight >= 2))//判断车辆通过以后再测控电子标签；一旦测试后将不再测电子标签。
                        {
                            #region 启动测试
                            // widthStart makes the load test launch once per vehicle. In this
                            // branch it is set before the launch logic, and it is cleared again
                            // when the test finishes.
                            if (!widthStart)
                            {
                                widthStart = true;
                                //震动测量点触发
                                if (backdata.Zz == "Y" && (carTested.ZBZL || daleizzbz) && zbzlconfigdata.TestMethod != ZZ_TESTTYPE.ZZTEST_METHOD_BADB && zbzlconfigdata.TestMethod != 4)
                                {
                                    // A launch needs Zz "Y", a weight test (ZBZL or daleizzbz),
                                    // and a method other than BADB and 4. With Loadometer 1 a
                                    // thread is started; any other Loadometer value marks the load
                                    // part finished without measuring.
                                    if (zbzlconfigdata.Loadometer == 1)
                                    {

                                        // The flag is cleared before the thread starts, so the
                                        // finish check below waits for the thread, or for the long
                                        // timeout, before ending the test.
                                        isZzTestFinished = false;
                                        try
                                        {
                                            // Any thread still running from an earlier vehicle is
                                            // aborted first. If testThread is null, the IsAlive
                                            // access throws and the empty catch absorbs it.
                                            if (testThread.IsAlive)
                                                testThread.Abort();
                                        }
                                        catch { }
                                        // The method number picks the thread body: 0, 1, 2, 6 or
                                        // 7. For any other method no thread starts and
                                        // isZzTestFinished stays false, so only the long timeout
                                        // ends the test.
                                        if (zbzlconfigdata.TestMethod == 0)
                                        {
                                            testThread = new Thread(testProcess);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 1)
                                        {
                                            testThread = new Thread(testProcess_static);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 2)
                                        {
                                            testThread = new Thread(testProcess_RemoteControl);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 6)
                                        {
                                            testThread = new Thread(testProcess_Longyou);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 7)
                                        {
                                            testThread = new Thread(testProcess_staticDlzz);
                                            testThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        isZzTestFinished = true;
                                    }
                                }
                                else if (!(carTested.ZBZL && backdata.Zz != "N") || zbzlconfigdata.TestMethod == 4)
                                {
                                    // When weight is not needed, meaning ZBZL is off or Zz is "N",
                                    // or the method is 4, the load part counts as finished from
                                    // the start.
                                    isZzTestFinished = true;
                                }
                                else
                                {
                                    // The remaining case is a weight test that this launch logic
                                    // does not handle, such as BADB. Clearing this flag lets the
                                    // loadmeter thread start once in the testCount stage.
                                    isLoadmeterThreadStart = false;
                                }
                            }
                            #endregion
                            #region //轮廓图2、轮廓数据n和车长数据收集；过车完成标志1：实时车长数据收集后再判断
                            // Each scan is stored as comma-joined X values, a semicolon, then
                            // comma-joined Y values. The whole arrays are joined, not just the
                            // current scan count.
                            leftSensorProcessData.Add(string.Join(",", dataintXleft) + ";" + string.Join(",", dataintYleft));
                            rightSensorProcessData.Add(string.Join(",", dataintXright) + ";" + string.Join(",", dataintYright));
                            frontSensorProcessData.Add(string.Join(",", dataintXfront) + ";" + string.Join(",", dataintYfront));
                            // The laser-derived widths and the zj flag are appended alongside the
                            // scans. Every list in this group gets exactly one entry per recorded
                            // tick, so entries with the same index belong together.
                            leftlzrwidthprocessdata.Add(leftwidthbylzr);
                            rightlzrwidthprocessdata.Add(rightwidthbylzr);
                            zjProcessData.Add(iszjgd);

                            // A side with fewer than 2 points records STARTLENGTH instead of the
                            // front distance. realFrontLength always takes the distance, so the
                            // three length lists differ only on such ticks.
                            if (activePointLeft >= 2) realLeftFrontLength.Add(realFrontDistance); else realLeftFrontLength.Add(backdata.STARTLENGTH);
                            if (activePointRight >= 2) realRightFrontLength.Add(realFrontDistance); else realRightFrontLength.Add(backdata.STARTLENGTH);
                            realFrontLength.Add(realFrontDistance);
                            // Trailer statuses are recorded from xzj when it is ready, otherwise
                            // from the left-lidar flags computed above on this tick.
                            if (isXzjReady)
                            {
                                vehicleGc.Add(xzjmeasure.GuaCheTou_Status);
                                vehicleQian.Add(xzjmeasure.QianYinCheWei_Status);
                                vehicleXiao.Add(xzjmeasure.QianYinXiao_Status);
                            }
                            else
                            {
                                vehicleGc.Add(GuaCheTou_Status);
                                vehicleQian.Add(QianYinCheWei_Status);
                                vehicleXiao.Add(QianYinXiao_Status);
                            }

                            #endregion
                        }
                    }
                    else
                    {
                        // Without front-short mode the front lidar must reach StartPoints before
                        // the picture and zj collection run, and the side lidars are not checked
                        // here.
                        if (activePointFront >= backdata.StartPoints)
                        {
                            #region  图片抓拍
                            if (backdata.FrontPictureCaptureTime == 0)
                            {
                                if (!isFrontCaptured && camerainfdata.FrontIsUsed)//测试前激光触发时抓拍
                                {
                                    FrontCapturePath = "tempFront.jpeg";
                                    if (!btnJPEGFront_Capture(FrontCapturePath))
                                        FrontCapturePath = "";
                                    else
                                        isFrontCaptured = true;
                                }
                            }
                            #endregion
                            #region  重简数据强制测量
                            // This is the same three-mode zj collection as in front-short mode,
                            // only with the front lidar as the gate.
                            if (chanelconfigdata.Zjtestmode == 1 && chanelconfigdata.ZjGdCount > 1)
                            {
                                if (!isZjTestFinished)
                                {
                                    zj1ProcessData.Add(iszjgd1);
                                    zj2ProcessData.Add(iszjgd2);
                                    zj3ProcessData.Add(iszjgd3);
                                    zj4ProcessData.Add(iszjgd4);
                                    zj5ProcessData.Add(iszjgd5);
                                    zjLengthProcessData.Add(realFrontDistance);
                                    if (chanelconfigdata.Zjtestmode == 1)
                                    {
                                        switch (chanelconfigdata.ZjGdCount)
                                        {
                                            case 2:
                                                if (iszjgd2)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 3:
                                                if (iszjgd3)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 4:
                                                if (iszjgd4)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                            case 5:
                                                if (iszjgd5)
                                                {
                                                    isZjTestFinished = true;
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        isZjTestFinished = true;
                                    }
                                }
                            }
                            else if (chanelconfigdata.Zjtestmode == 0)
                            {
                                zj1ProcessData.Add(iszjgd1);
                                zjLengthProcessData.Add(realFrontDistance);
                                isZjTestFinished = true;
                            }
                            else if (chanelconfigdata.Zjtestmode == 2)
                            {
                                if (!isZjTestFinished)
                                {
                                    zj1ProcessData.Add(iszjgd1);
                                    zj2ProcessData.Add(iszjgd2);
                                    zj3ProcessData.Add(iszjgd3);
                                    zj4ProcessData.Add(iszjgd4);
                                    zj5ProcessData.Add(iszjgd5);
                                    zjLengthProcessData.Add(realFrontDistance);
                                }
                            }

                            #endregion
                        }
                        // Recording here needs the front count and both side counts at once,
                        // unless LWH is not tested.
                        if (!carTested.LWH || ((activePointFront >= backdata.StartPoints) && (activePointLeft >= 2 && activePointRight >= 2)))//判断车辆通过以后再测控电子标签；一旦测试后将不再测电子标签。
                        {
                            #region 启动测试
                            // This launch logic matches the front-short branch, except that
                            // widthStart is set after the launch decision instead of before it.
                            if (!widthStart)
                            {
                                //震动测量点触发
                                if (backdata.Zz == "Y" && (carTested.ZBZL || daleizzbz) && zbzlconfigdata.TestMethod != ZZ_TESTTYPE.ZZTEST_METHOD_BADB && zbzlconfigdata.TestMethod != 4)
                                {
                                    if (zbzlconfigdata.Loadometer == 1)
                                    {

                                        isZzTestFinished = false;
                                        try
                                        {
                                            if (testThread.IsAlive)
                                                testThread.Abort();
                                        }
                                        catch { }
                                        if (zbzlconfigdata.TestMethod == 0)
                                        {
                                            testThread = new Thread(testProcess);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 1)
                                        {
                                            testThread = new Thread(testProcess_static);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 2)
                                        {
                                            testThread = new Thread(testProcess_RemoteControl);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 6)
                                        {
                                            testThread = new Thread(testProcess_Longyou);
                                            testThread.Start();
                                        }
                                        else if (zbzlconfigdata.TestMethod == 7)
                                        {
                                            testThread = new Thread(testProcess_staticDlzz);
                                            testThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        isZzTestFinished = true;
                                    }
                                }
                                else if (!(carTested.ZBZL && backdata.Zz != "N") || zbzlconfigdata.TestMethod == 4)
                                {
                                    isZzTestFinished = true;
                                }
                                else
                                {
                                    isLoadmeterThreadStart = false;
                                }
                                // Setting widthStart here, within the same tick, still prevents a
                                // second launch for this vehicle.
                                widthStart = true;
                            }
                            #endregion
                            #region //轮廓图2、轮廓数据n和车长数据收集；过车完成标志1：实时车长数据收集后再判断
                            leftSensorProcessData.Add(string.Join(",", dataintXleft) + ";" + string.Join(",", dataintYleft));
                            rightSensorProcessData.Add(string.Join(",", dataintXright) + ";" + string.Join(",", dataintYright));
                            frontSensorProcessData.Add(string.Join(",", dataintXfront) + ";" + string.Join(",", dataintYfront));
                            leftlzrwidthprocessdata.Add(leftwidthbylzr);
                            rightlzrwidthprocessdata.Add(rightwidthbylzr);
                            zjProcessData.Add(iszjgd);

                            if (activePointLeft >= 2) realLeftFrontLength.Add(realFrontDistance); else realLeftFrontLength.Add(backdata.STARTLENGTH);
                            if (activePointRight >= 2) realRightFrontLength.Add(realFrontDistance); else realRightFrontLength.Add(backdata.STARTLENGTH);
                            realFrontLength.Add(realFrontDistance);
                            if (isXzjReady)
                            {
                                vehicleGc.Add(xzjmeasure.GuaCheTou_Status);
                                vehicleQian.Add(xzjmeasure.QianYinCheWei_Status);
                                vehicleXiao.Add(xzjmeasure.QianYinXiao_Status);
                            }
                            else
                            {
                                vehicleGc.Add(GuaCheTou_Status);
                                vehicleQian.Add(QianYinCheWei_Status);
                                vehicleXiao.Add(QianYinXiao_Status);
                            }
                            #endregion
                        }
                    }

                    #region 测试过程可不并行的项目
                    // Completion handling starts once recording has begun, or at once when LWH is
                    // not tested, since then no lidar gate applies.
                    if (widthStart || !carTested.LWH)
                    {
                        #region 统计激光数据和时间
                        // testCount counts consecutive ticks where either side lidar has fewer
                        // than 2 points. Any tick with both sides present resets it, so it
                        // measures how long the vehicle has been gone.
                        if (activePointLeft < 2 || activePointRight < 2)
                        {
                            testCount++;
                        }
                        else
                        {
                            testCount = 0;//检测到车辆则重置汽车未到计数时间
                        }
                        #endregion
                        #region 提前等待震动测量完毕或则车辆结果

                        // Once the vehicle has been gone for more than waitTimeWhileFinish ticks,
                        // deferred steps run on every further tick: the mode 2 zj finish, late
                        // pictures and the BADB loadmeter start.
                        if (testCount > waitTimeWhileFinish)//凡是在过车以后还没有完成测试的指标现在都一起处理，真正提前测量的的指标未完成还永远不会取消
                        {
                            #region 实时重简数据处理
                            // Mode 2 finishes when every configured sensor from 1 to ZjGdCount
                            // reads inactive. Example: with ZjGdCount 2, it needs both iszjgd1 and
                            // iszjgd2 false.
                            if (chanelconfigdata.Zjtestmode == 2)
                            {
                                switch (chanelconfigdata.ZjGdCount)
                                {
                                    case 1:
                                        if (!iszjgd1)
                                        {
                                            isZjTestFinished = true;
                                        }
                                        break;
                                    case 2:
                                        if (!iszjgd2 && !iszjgd1)
                                        {
                                            isZjTestFinished = true;
                                        }
                                        break;
                                    case 3:
                                        if (!iszjgd3 && !iszjgd2 && !iszjgd1)
                                        {
                                            isZjTestFinished = true;
                                        }
                                        break;
                                    case 4:
                                        if (!iszjgd4 && !iszjgd3 && !iszjgd2 && !iszjgd1)
                                        {
                                            isZjTestFinished = true;
                                        }
                                        break;
                                    case 5:
                                        if (!iszjgd5 && !iszjgd4 && !iszjgd3 && !iszjgd2 && !iszjgd1)
                                        {
                                            isZjTestFinished = true;
                                        }
                                        break;
                                }
                            }
                            #endregion
                            #region 图片抓拍
                            // Back picture timing 0 takes the back picture once the vehicle has
                            // left. Failures retry on later ticks in the same way as the front
                            // capture.
                            if (backdata.BackPictureCaptureTime == 0)
                            {
                                if (!isBackCaptured && camerainfdata.BackIsUsed)//测试开始和激光触发时抓拍
                                {
                                    BackCapturePath = "tempBack.jpeg";
                                    if (!btnJPEGBack_Capture(BackCapturePath))
                                        BackCapturePath = "";
                                    else
                                        isBackCaptured = true;
                                }
                            }
                            // Front picture timing 2 takes the front picture after the vehicle has
                            // left, as a late alternative to timings 0 and 1.
                            if (backdata.FrontPictureCaptureTime == 2)
                            {
                                if (!isFrontCaptured && camerainfdata.FrontIsUsed)//测试前激光触发时抓拍
                                {
                                    FrontCapturePath = "tempFront.jpeg";
                                    if (!btnJPEGFront_Capture(FrontCapturePath))
                                        FrontCapturePath = "";
                                    else
                                        isFrontCaptured = true;
                                }
                            }

                            #endregion
                            #region 启动加载仪获取重载数据
                            // In BADB mode with a loadometer, the loadmeter thread is started once
                            // per test. isLoadmeterThreadStart stops repeats and is reset by the
                            // launch logic above.
                            if (carTested.ZBZL && zbzlconfigdata.TestMethod == ZZ_TESTTYPE.ZZTEST_METHOD_BADB && zbzlconfigdata.Loadometer == 1)//加载仪采样并计算重量
                            {
                                if (!isLoadmeterThreadStart)
                                {
                                    isLoadmeterThreadStart = true;
                                    testThread = new Thread(testLoadmeterProcess);
                                    testThread.Start();
                                }
                            }
                            #endregion
                        }
                        #endregion

                        #region 过车完成判定：等待一段时间没有车辆，则认为过车完毕
                        //触发过车完成条件二：日志来看有时侯过车以后耗时约16秒，被动，影响测量时间；为此采用增加条件一来打破：提前完成测量并且一种情况是车长数据全是起始值，要么震动测量完毕；要么车辆通过计数；；
                        //二者只要满足其一；因为有些参数已经在监控区域测量出结果，但是为了节省时间，卡口不允许多等待1秒，所以测量过程是并行的，而不是按主界面上排列的顺序进行测量。
                        if (testCount > backdata.WaitZzFinishedTime * (50) || (testCount > waitTimeWhileFinish && isZzTestFinished && isZjTestFinished))
                        {
                            // The test ends when testCount passes WaitZzFinishedTime * 50, or
                            // passes waitTimeWhileFinish with both load and zj parts finished.
                            // Example: with WaitZzFinishedTime 3 the forced limit is 150; if
                            // waitTimeWhileFinish were 20 and both flags true, the 21st empty tick
                            // ends it.
                            isStartTest = false;
                            widthStart = false;
                            // Clearing isStartTest first stops the collection block on the next
                            // tick. A load or loadmeter thread still running is then aborted, so
                            // its result is whatever it stored before.
                            try
                            {
                                if (testThread != null)
                                {
                                    if (testThread.IsAlive)
                                        testThread.Abort();
                                }
                            }
                            catch { }
                            // Back picture timing 1 takes the back picture at the moment the test
                            // ends. This is its only attempt, since no later tick reaches this
                            // point for this vehicle.
                            if (backdata.BackPictureCaptureTime == 1)
                            {
                                if (!isBackCaptured && camerainfdata.BackIsUsed)//测试开始和激光触发时抓拍
                                {
                                    BackCapturePath = "tempBack.jpeg";
                                    if (!btnJPEGBack_Capture(BackCapturePath))
                                        BackCapturePath = "";
                                    else
                                        isBackCaptured = true;
                                }
                            }




                            // The completion prompt is spoken and shown before the LED update and
                            // before the result computation starts.
                            speakVoice("测量完毕，请过车");
                            Msg(labelts2, panelts2, "测量完毕，计算中....", Color.LightCoral);
                            // Only the first LED object that is set gets the message, checked in
                            // the order ledcontrol, ledOfTongji, ledoffst, ledyw. The sleeps hold
                            // this tick for up to about 1.7 seconds.
                            if (ledcontrol != null)
                            {
                                // The LED_yangbang variant clears the screen only when
                                // IsDisplayResult is 1. Otherwise both branches send the same two
                                // messages 1.5 s apart.
                                if (backdata.Ledxh == LED_yangbang)
                                {
                                    if (backdata.IsDisplayResult == 1)
                                    {
                                        ledcontrol.led_clear(0, 32, 32, 32, 8);//清屏
                                        Thread.Sleep(200);
                                        ledcontrol.led_display("测量完毕，请过车", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);//闪动指示文字
                                        Thread.Sleep(1500);
                                        ledcontrol.led_display("结果计算中....", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);//闪动指示文字
                                    }
                                    else
                                    {

                                        Thread.Sleep(200);
                                        ledcontrol.led_display("测量完毕，请过车", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);//闪动指示文字
                                        Thread.Sleep(1500);
                                        ledcontrol.led_display("结果计算中....", 0, 32, 32, 32, 0, 0, 0, 0, 1, 4, 10);//闪动指示文字
                                    }

                                }
                                else
                                {

                                    // For other ledcontrol types, both IsDisplayResult branches
                                    // send identical led_displayOfWk calls, so that setting has no
                                    // effect here.
                                    if (backdata.IsDisplayResult == 1)
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_displayOfWk("测量完毕，请过车", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);//闪动指示文字
                                        Thread.Sleep(1500);
                                        ledcontrol.led_displayOfWk("结果计算中....", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);//闪动指示文字
                                    }
                                    else
                                    {
                                        Thread.Sleep(200);
                                        ledcontrol.led_displayOfWk("测量完毕，请过车", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);//闪动指示文字
                                        Thread.Sleep(1500);
                                        ledcontrol.led_displayOfWk("结果计算中....", 0, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);//闪动指示文字
                                    }

                                }
                            }
                            else if (ledOfTongji != null)
                            {
                                Thread.Sleep(200);
                                ledOfTongji.writeLed("测量完毕，请过车", 2);
                                Thread.Sleep(1500);
                                ledOfTongji.writeLed("结果计算中....", 5);
                            }
                            else if (ledoffst != null)
                            {
                                Thread.Sleep(200);
                                ledoffst.writeLed("测量完毕", "结果计算中..");
                                Thread.Sleep(1500);
                            }
                            else if (ledyw != null)
                            {
                                Thread.Sleep(200);
                                ledyw.writeLed("结果计算中..", 1);
                            }
                            // The status text is set again after the LED waits, so the panel reads
                            // the same when computation begins.
                            Msg(labelts2, panelts2, "测量完毕，计算中....", Color.LightCoral);
                            // The result calculation is started from its own thread. isStartTest
                            // is already false at this point. It runs on the UI thread (Invoke),
                            // since it writes to the form's controls, which Mono's Windows Forms
                            // allows from that thread only.
                            caculateThread = new Thread(() => Invoke(new MethodInvoker(CaculateResultProcessLzr)));
                            // Invoke blocks the new thread until CaculateResultProcessLzr returns
                            // on the form's thread. caculateThread therefore ends when the
                            // computation ends.
                            caculateThread.Start();

                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region 通信时间统计

                // Cpufercount counts ticks since the last statistics update. The date difference
                // decides when about a second has passed.
                Cpufercount++;
                nowtime = System.DateTime.Now;
                TimeSpan dospan = nowtime - pretime;
                // TotalSeconds is truncated by the cast, so 1.9 s gives 1, and the update runs on
                // the first tick at least one full second after pretime.
                timercount = (int)dospan.TotalSeconds;
                if (timercount >= 1)
                {
                    Msg(labellh, panellh, activePointLeft.ToString(), Color.Lime);
                    Msg(labelrh, panelrh, activePointRight.ToString(), Color.Lime);
                    Msg(labelfh, panelfh, activePointFront.ToString(), Color.Lime);

                    // Each lidar shows frequency/wrongfrequency, in red while its outofprocess
                    // flag is set and in lime otherwise.
                    Msg(labeleftfrequency, panelleftfrequency, laserLeft.frequency.ToString() + "/" + laserLeft.wrongfrequency.ToString(), laserLeft.outofprocess ? Color.Red : Color.Lime);
                    Msg(labelrightfrequency, panelrightfrequency, laserRight.frequency.ToString() + "/" + laserRight.wrongfrequency.ToString(), laserRight.outofprocess ? Color.Red : Color.Lime);
                    Msg(labelfrontfrequency, panelfrontfrequency, laserFront.frequency.ToString() + "/" + laserFront.wrongfrequency.ToString(), laserFront.outofprocess ? Color.Red : Color.Lime);
                    // The displayed count is the ticks since the last update, over a span of at
                    // least one second. If the span was 1.5 s, the count covers all 1.5 s.
                    Cpufre = Cpufercount;
                    Msg(labelCPU, panelCPU, Cpufre.ToString(), Color.Lime);
                    Cpufercount = 0;
                    pretime = nowtime;
                }

                #endregion
            }

            catch
            {

            }
        }
    }
}
