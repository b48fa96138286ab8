/*
 * Takes the front photo for a vehicle outline test and then notifies whichever networked
 * inspection platform is configured. When carTested.LWH is set, it waits a configured delay, asks
 * the CHCNetSDK session m_lUserID to save a JPEG to the given path, and logs either the saved path
 * or the SDK error code to textBox1. It then always moves the test status to step 3 through
 * testStatusByte and writeStatusFile. Last, again only when LWH is set, it compares
 * backdata.NetMode with each netmode constant and sends that platform's start, record or picture
 * messages. Each call has its own empty catch, so one failed call never stops the calls after it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using System.Runtime.InteropServices;
using System.Threading;
using configIni;
using Emgu.CV.UI;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using System.Net.Sockets;
using System.IO.Ports;
using System.Management;
using System.Drawing.Imaging;
using Dynamometer;
using ini;
using daLeiInter;
using zhInter;
using MatrixEquation;
using acInter;
using acNewInter;
using SYS_MODEL;
using System.Data.SqlClient;
using rod4plus;
using LedControl;
using xinDunInter;
using shangRaoInter;
using wgInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using VCM100login;
using yzxInter;
using bhInter;
using zalviTo;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 抓拍前方照片
        /// </summary>
        /// <param name="fileName"></param>
        private void capture_frontPicture(object fileName)
        {
            // The capture block is skipped when carTested.LWH is false. The status update below
            // still runs, but no platform is notified, because the interface region checks LWH
            // again.
            if (carTested.LWH)
            {
                // zp1pssj records when the capture step began. It is set before the delay, so it
                // is earlier than the actual shot by at least frontCapDelayTime.
                zp1pssj = DateTime.Now;
                // fileName arrives as object and is cast directly. A non-string argument throws
                // InvalidCastException here, outside any try, which ends the method before the
                // status is written.
                string sJpegPicFileName = (string)fileName;

                // Only channel 1 is captured. The session handle m_lUserID must already be valid
                // for the SDK call below to succeed.
                int lChannel = 1; //通道号
                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                lpJpegPara.wPicQuality = 0; //图像质量
                lpJpegPara.wPicSize = 255; //抓图分辨率
                // Blocks the calling thread for backdata.frontCapDelayTime before the shot is
                // taken.
                Thread.Sleep(backdata.frontCapDelayTime);
                //JEPG抓图，并保存成文件
                if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID, lChannel, ref lpJpegPara, sJpegPicFileName))
                {
                    // The error code is read straight after the failing call, before any other SDK
                    // call is made. The capture is not retried, and execution goes on to the
                    // status update.
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    // str is a form-level field, not a local, so this message replaces whatever it
                    // held before.
                    str = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                    Ref_Textbox_Text(textBox1, str + "\r\n");
                }
                else
                {
                    // Success here only means the SDK returned true. The path is echoed for the
                    // operator.
                    str = "Successful to capture the JPEG file and the saved file is " + sJpegPicFileName;
                    Ref_Textbox_Text(textBox1, str + "\r\n");
                }
            }

            // Runs whether or not a capture was attempted or succeeded. It sets testStatusByte in
            // memory and passes the vehicle's CLID, CLHP and Hpzl, step "3" and its description to
            // writeStatusFile.
            testStatusByte = 0x03;
            writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "3", "拍外廓车前方照片");

            #region 外廓尺寸接口
            // The platform branches below are independent if statements, not else-ifs. Every
            // branch whose constant equals NetMode runs, in source order.
            if (carTested.LWH)
            {
                // Runs only when isSendFrontCapAtEnd is false. write18J11 is sent first, then the
                // picture messages for the matching Area.
                if (backdata.NetMode == netmode_大雷联网 && !backdata.isSendFrontCapAtEnd)    //大蕾接口
                {
                    try
                    {
                        // Unlike most branches, this passes the full CLID without splitting it at
                        // the underscore.
                        daLeiInter.dalei18J11 dalei18J11Model = new dalei18J11(carTested.CLID, carTested.CLHP, carTested.Hpzl, carTested.VIN, "M1", stationinfdata.Jcxdh, "1");
                        string code, message;
                        // The out code and message are discarded, so a rejected or failed
                        // write18J11 does not stop the picture messages that follow.
                        daleiinterface.write18J11(dalei18J11Model, out code, out message);
                    }
                    catch
                    {
                    }
                    // For Area 2, write18H05 is sent with the front picture number FrontPictrueBh,
                    // up to PictureReSendTimes + 1 times.
                    if (backdata.Area == 2)     //新疆版本，单独发送外廓图片
                    {
                        // The bound is inclusive. PictureReSendTimes = 2 gives attempts i = 0, 1,
                        // 2, three in total. Zero still gives one attempt, and a negative value
                        // gives none.
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                // Each attempt is logged with its zero-based index before the
                                // request is built.
                                ini.INIIO.saveXmlLogInf("[第" + i.ToString() + "次发送拍照指令]");
                                daLeiInter.dalei18H05 dalei18H05Hmodel = new dalei18H05(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "M1", stationinfdata.FrontPictrueBh);
                                // code is declared inside the loop body, so every attempt starts
                                // from an empty string and a value from an earlier try cannot end
                                // the loop.
                                string code = "", message = "";
                                daleiinterface.write18H05(dalei18H05Hmodel, ref code, ref message);
                                // Here "0" counts as success and ends the retries. Any other code,
                                // or an exception caught below, moves straight to the next attempt
                                // with no pause between tries.
                                if (code == "0") break;
                            }
                            catch
                            {
                            }
                        }
                    }


                    // Area 3 sends writeOutlineCapturePicture instead. It includes Jyjgbh and a
                    // millisecond timestamp taken fresh on each attempt.
                    if (backdata.Area == 3)     //绵阳版本，发送外廓图片
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i.ToString() + "次发送拍照指令]");
                                daLeiInter.capturePicture capturePictureModel = new daLeiInter.capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                                string code = "", message = "";
                                daleiinterface.writeOutlineCapturePicture(capturePictureModel, ref code, ref message);
                                // For this message the success code is "1", not the "0" used in
                                // the Area 2 loop. Swapping them would stop after the first
                                // failure or resend after a success.
                                if (code == "1") break;
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Area 10 repeats the Area 3 loop exactly: same message, same success code
                    // "1", same retry count.
                    if (backdata.Area == 10)
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i.ToString() + "次发送拍照指令]");
                                daLeiInter.capturePicture capturePictureModel = new daLeiInter.capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                                string code = "", message = "";
                                daleiinterface.writeOutlineCapturePicture(capturePictureModel, ref code, ref message);
                                if (code == "1") break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // Sends only the outline capture message, with no project-start message before it.
                if (backdata.NetMode == netmode_安车联网)          //安车接口
                {
                    try
                    {
                        // CLID.Split('_')[0] keeps the text before the first underscore, so
                        // "ABC123_2" becomes "ABC123". A CLID with no underscore is sent whole,
                        // and a null CLID throws inside the try and is swallowed.
                        acInter.AccapturePicture capturePictureModel = new acInter.AccapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                        string code, message;
                        acinterface.writeOutlineCapturePicture(capturePictureModel, out code, out message);
                    }
                    catch
                    {
                    }
                }
                // Sends a project start for the outline station Outlinegwbh, then the front
                // picture message. They are in separate try blocks, so the picture is still sent
                // if the start message throws.
                if (backdata.NetMode == netmode_安车V60)          //安车接口
                {
                    try
                    {
                        acNewInter.AcprojectStart projectStart = new acNewInter.AcprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh,
                            stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1",
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string code, message;
                        acnewinterface.writeProjectStart(projectStart, out code, out message);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The start message above carries a seconds-precision timestamp, while
                        // this picture message carries milliseconds. Each timestamp is taken when
                        // its model is built.
                        acNewInter.AccapturePicture capturePictureModel = new acNewInter.AccapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                        string code, message;
                        acnewinterface.writeOutlineCapturePicture(capturePictureModel, out code, out message);
                    }
                    catch
                    {
                    }
                }

                if (backdata.NetMode == netmode_新力源联网)          //新力源接口
                {
                    try
                    {
                        // The only message in this branch is one capture message, with a
                        // seconds-precision timestamp and the front picture number.
                        xlyInter.XlycapturePicture capturePictureModel = new xlyInter.XlycapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs,
                            carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh);
                        string code, message;
                        xlyinterface.writeCapturePicture(capturePictureModel, out code, out message);
                    }
                    catch
                    {
                    }
                }

                // The only branch that echoes its requests, and the returned code and message, to
                // textBox1 through diaplay_textBox.
                if (backdata.NetMode == netmode_安徽联网)                       //安徽接口
                {
                    try
                    {
                        anhuiInter.AhprojectStart ahprojectstartmodel = new AhprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string code, message;
                        diaplay_textBox(textBox1, "发送外廓尺寸检测项目开始\r\n");
                        ahinterface.writeProjectStart(ahprojectstartmodel, out code, out message);
                        // Reached only when writeProjectStart returns normally. If it throws, the
                        // catch skips this echo and the operator sees only the request line.
                        diaplay_textBox(textBox1, "返回：code=" + code + ";message=" + message + "\r\n");
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The picture model gets the full CLID, while the start model above gets
                        // only the part before the underscore.
                        anhuiInter.AhcapturePicture ahcapturePicturemodel = new AhcapturePicture(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "M1", stationinfdata.FrontPictrueBh);
                        string code, message;
                        diaplay_textBox(textBox1, "发送外廓拍前照\r\n");
                        ahinterface.writeCapturePicture(ahcapturePicturemodel, out code, out message);
                        diaplay_textBox(textBox1, "返回：code=" + code + ";message=" + message + "\r\n");
                    }
                    catch
                    {
                    }
                }
                if (backdata.NetMode == netmode_广西联网)          //贵州接口
                {
                    try
                    {
                        // Sends only the project start for the outline station. This branch sends
                        // no picture message.
                        gxlzInter.gxprojectStart prostart = new gxprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jcxdh, carTested.Jccs, stationinfdata.Outlinegwbh, "M1");
                        string code, msg;
                        gxinterface.writeProjectStart(prostart, out code, out msg);
                    }
                    catch
                    {
                    }
                }
                if (backdata.NetMode == netmode_维柯联网)//唯科
                {
                    try
                    {
                        // wkStartAndFinish is sent first, then two video-start messages that
                        // differ only in the code argument, "M11" then "M12".
                        wkStartAndFinish start = new wkStartAndFinish(carTested.CLID.Split('_')[0], carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string c, m;
                        // c and m are local outs, and the returned values are not checked.
                        wkinterface.writeStart(start, out c, out m);

                    }
                    catch
                    {
                    }
                    try
                    {
                        wkVedioStartAndFinish vstart = new wkVedioStartAndFinish(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, carTested.Hpzl, carTested.CLHP, "0", "M11", "0");
                        string c, m;
                        wkinterface.writeVideoStart(vstart, out c, out m);

                    }
                    catch
                    {
                    }
                    try
                    {
                        wkVedioStartAndFinish vstart = new wkVedioStartAndFinish(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, carTested.Hpzl, carTested.CLHP, "0", "M12", "0");
                        string c, m;
                        wkinterface.writeVideoStart(vstart, out c, out m);

                    }
                    catch
                    {
                    }

                }
                if (backdata.NetMode == netmode_万国联网)     //外廓尺寸接口
                {
                    // Area 3 uses writeProjectStarthn and writeOutlineCapturePicturehn. Every
                    // other Area value uses the plain methods, with the same four messages in the
                    // same order.
                    if (backdata.Area == 3)
                    {
                        try
                        {
                            wgInter.wgprojectStart projectStart = new wgInter.wgprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            string code, message;
                            wginterface.writeProjectStarthn(projectStart, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            // Three picture messages follow the start: the front number with "01",
                            // the back number BackPictureBh with "01", then the front number again
                            // with "00".
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh, "01");
                            string code, message;
                            wginterface.writeOutlineCapturePicturehn(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.BackPictureBh, "01");
                            string code, message;
                            wginterface.writeOutlineCapturePicturehn(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh, "00");
                            string code, message;
                            wginterface.writeOutlineCapturePicturehn(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Same model values and order as the Area 3 block; only the interface
                        // method names differ.
                        try
                        {
                            wgInter.wgprojectStart projectStart = new wgInter.wgprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            string code, message;
                            wginterface.writeProjectStart(projectStart, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh, "01");
                            string code, message;
                            wginterface.writeOutlineCapturePicture(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.BackPictureBh, "01");
                            string code, message;
                            wginterface.writeOutlineCapturePicture(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                        try
                        {
                            wgInter.wgcapturePicture capturePictureModel = new wgInter.wgcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh, "00");
                            string code, message;
                            wginterface.writeOutlineCapturePicture(capturePictureModel, out code, out message);
                        }
                        catch
                        {
                        }
                    }
                }
                if (backdata.NetMode == netmode_中航联网)          //兆和接口
                {
                    try
                    {
                        // Sends only the project start for the outline station, with no picture
                        // message.
                        zhInter.ZhprojectStart zhprojectstartmodel = new zhInter.ZhprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string code, message;
                        zhinterface.writeProjectStart(zhprojectstartmodel, out code, out message);
                    }
                    catch
                    {
                    }
                }
                if (backdata.NetMode == netmode_新盾联网)          //鑫炖联网
                {
                    try
                    {
                        // Like the write18J11 call in the daleiinterface branch, this passes the
                        // full CLID and ends with "1".
                        xinDunInter.xd18J11 xd18J11Model = new xd18J11(carTested.CLID, carTested.CLHP, carTested.Hpzl, carTested.VIN, "M1", stationinfdata.Jcxdh, "1");
                        string code, message;
                        xdinterface.write18J11(xd18J11Model, out code, out message);
                    }
                    catch
                    {
                    }
                }
                if (backdata.NetMode == netmode_海成四川联网)         //海成四川联网
                {
                    try
                    {
                        // Sends a single HcSc18C55 message for the outline station Outlinegwbh,
                        // with a seconds-precision timestamp.
                        zalviTo.HcSc18C55 hcsc18C55Model = new zalviTo.HcSc18C55(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string code, message;
                        hcinterfacesc.write18C55(hcsc18C55Model, out code, out message);
                    }
                    catch
                    {
                    }
                }
                if (backdata.NetMode == netmode_上饶源丰)          //尚饶联网
                {
                    try
                    {
                        // The 18W55 message is sent before the 18N63 message. The two are
                        // independent, so a failure of the first does not block the second.
                        shangRaoInter.sr18W55 sr18W55model = new shangRaoInter.sr18W55(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1");
                        string code, message;
                        srinterface.write18W55(sr18W55model, out code, out message);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Carries the front picture number and the fixed code "M1Q".
                        shangRaoInter.sr18N63 sr18N63model = new shangRaoInter.sr18N63(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", stationinfdata.FrontPictrueBh, "M1Q");
                        string code, message;
                        srinterface.write18N63(sr18N63model, out code, out message);
                    }
                    catch
                    {
                    }
                }

                if (backdata.NetMode == netmode_康士柏联网)          //康士柏联网
                {
                    try
                    {
                        // Project start comes first, in its own try, followed by writePicture.
                        ksbInter.KsbprojectStart ksbprojectstartmodel = new KsbprojectStart(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        string code, message;
                        ksbinterface.writeProjectStart(ksbprojectstartmodel, out code, out message);
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Unlike the other picture models, this one carries no picture number and
                        // no timestamp, only the vehicle and test fields.
                        ksbInter.KsbcapturePicture ksbcapturePicturemodel = new KsbcapturePicture(carTested.CLID.Split('_')[0], stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "M1");
                        string code, message;
                        ksbinterface.writePicture(ksbcapturePicturemodel, out code, out message);
                    }
                    catch
                    {
                    }
                }

                // Besides NetMode, this branch also requires checkBoxLWH to be ticked at the
                // moment this line runs.
                if (backdata.NetMode == netmode_益中祥联网 && checkBoxLWH.Checked)     //益中祥接口
                {
                    #region 发送项目开始
                    try
                    {
                        // SendInfo takes an action name and a positional string array. The element
                        // order is what the receiver gets, so reordering entries changes the
                        // message. The returned stat and code are not checked.
                        string[] strs = { carTested.CLID.Split('_')[0], "18C55", "M1", "by1", "by2" };
                        string code;
                        string stat = yzxinterface.SendInfo("write_record", strs, out code);
                    }
                    catch
                    {
                    }
                    #endregion
                    #region 发送检测记录
                    try
                    {
                        // The write_data array has 17 positions. The thirteen between "M1" and
                        // "by1" hold empty strings or "0" at this point.
                        string[] strs = { carTested.CLID.Split('_')[0], "18C55", "M1", "", "", "", "", "", "0", "0", "0", "0", "0", "", "", "", "by1" };
                        string code;
                        string stat = yzxinterface.SendInfo("write_data", strs, out code);
                    }
                    catch
                    {
                    }
                    #endregion
                    #region 发送图片
                    try
                    {
                        // The picture action sends only the shortened CLID, "M1", the front
                        // picture number and "by1".
                        string[] strs = { carTested.CLID.Split('_')[0],"M1",stationinfdata.FrontPictrueBh,"by1"};
                        string code;
                        string stat = yzxinterface.SendInfo("picture", strs, out code);
                    }
                    catch
                    {
                    }
                    #endregion

                }

                if (backdata.NetMode == netmode_宝辉联网)          //百恒安接口
                {
                    // code starts at -3 so it has a defined value before the out call.
                    int code = -3;
                    string msg;
                    try
                    {
                        // The third argument is "挂车" only when CLLX contains "B" and checkBoxZBZL
                        // is ticked, and an empty string otherwise. For example, CLLX "B11" with
                        // the box ticked sends "挂车", and the same CLLX with the box clear sends
                        // "".
                        bhinterface.writeProjectstart(carTested.CLID.Split('_')[0],
                            "M1", carTested.CLLX.Contains("B") && checkBoxZBZL.Checked ? "挂车" : "",
                            out code, out msg);
                    }
                    catch
                    {

                    }
                }
            }
            #endregion
        }
    }
}
