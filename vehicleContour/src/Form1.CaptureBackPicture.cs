/*
 * Takes JPEG pictures from two cameras through the CHCNetSDK and CHCNetSDKBack wrappers. For each
 * picture it tells the networking platform selected by backdata.NetMode that the picture was
 * taken. btnJPEGFront_Capture and btnJPEGBack_Capture each start a new thread running
 * capture_backPicture or capture_frontPicture, and checkBoxReverseTest decides which one. The
 * start…Thread helpers do the same for the LED result display and the Zbzl pictures. Each capture
 * method sleeps a configured delay, writes the file with NET_DVR_CaptureJPEGPicture on a logged-in
 * session (m_lUserIDBack or m_lUserID), reports the outcome in textBox1, and then builds a
 * platform-specific message from carTested and stationinfdata. Some platform sends retry up to
 * PictureReSendTimes + 1 times until an expected return code comes back, others go out once, and
 * most exceptions are dropped by empty catch blocks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; //导入动态链接命名空间
using Dynamometer;
using LedControl;
using System.Threading;
using System.IO.Ports;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using System.Media;//WAV音频
using SYS_MODEL;
using System.Data.SqlClient;
using MatrixEquation;
using Microsoft.DirectX.DirectInput;
using configIni;
using System.Management;
using daLeiInter;
using acInter;
using acNewInter;
using zhInter;
using weikeInter;
using gxlzInter;
using shangRaoInter;
using wgInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using zalviTo;
using xinDunInter;
using bhInter;
using xlyInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        // 抓后照
        private void capture_backPicture(object fileName)
        {
            // Runs on a worker thread, with fileName boxed as object to fit
            // ParameterizedThreadStart. The camera shot is taken only when carTested.LWH is set.
            // testStatusByte still becomes 4 either way. The platform notifications below are
            // chosen by backdata.NetMode, and the last one (netmode_益中祥联网) is gated by
            // checkBoxLWH.Checked instead of carTested.LWH.
            if (carTested.LWH)  //外廓测试
            {
                // Stamped before the delay below, so zp2pssj holds the time the shot was
                // requested, which is earlier than the capture by at least backCapDelayTime
                // milliseconds.
                zp2pssj = DateTime.Now;//拍后照时间

                // A string argument passes through unchanged; any other non-null type makes this
                // cast throw InvalidCastException.
                string filepath_back = (string)fileName;
                // Channel 1 of the session identified by m_lUserIDBack, which must already hold a
                // valid login for the capture call to succeed.
                Int32 nChannel_back = 1;                //预览通道号

                // The struct is passed by ref to the SDK; only quality and picture size are filled
                // in.
                CHCNetSDKBack.NET_DVR_JPEGPARA lpJpegPara_back = new CHCNetSDKBack.NET_DVR_JPEGPARA();
                lpJpegPara_back.wPicQuality = 0;     //图像质量 Image quality
                lpJpegPara_back.wPicSize = 0xff;     //抓图分辨率 Picture size: 0xff-Auto(使用当前码流分辨率) 

                //显示抓拍
                System.Threading.Thread.Sleep(backdata.backCapDelayTime);   //延时

                // The SDK writes the JPEG straight to filepath_back and returns false on failure.
                // In that case the error number is read at once with NET_DVR_GetLastError, before
                // any other SDK call is made.
                if (!CHCNetSDKBack.NET_DVR_CaptureJPEGPicture(m_lUserIDBack, nChannel_back, ref lpJpegPara_back, filepath_back)) //NET_DVR_CaptureJPEGPicture为生成图片，nChannel为通道号
                {
                    // The failure is only logged to textBox1. The method goes on to write the
                    // status file and send the platform commands whether or not the picture was
                    // saved.
                    iLastErr = CHCNetSDKBack.NET_DVR_GetLastError();
                    str = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                textBox1.AppendText(str + "\r\n");
                    //抓拍失败 6:64-抓拍超时 Error code=8失败 9内存不足错误 7命令执行失败 4端口问题

                }
                else
                {
                    // The message names the path passed in; the file's contents are not checked.
                    str = "Successful to capture the JPEG file and the saved file is " + filepath_back;
                    //显示抓拍成功
                textBox1.AppendText(str + "\r\n");
                }

                // Runs after the capture attempt regardless of its outcome. It passes
                // carTested.CLID, CLHP and Hpzl together with stage "4" and a text label.
                writeStatusFile(carTested.CLID, carTested.CLHP, carTested.Hpzl, "4", "拍外廓车后方照片");
            }
            // Placed outside the LWH check, so the status byte moves to 4 even when no back
            // picture was taken.
            testStatusByte = 4;;

            //非缓存机向联网平台发送外廓前后照拍摄指令
            if (carTested.LWH)
            {
                // Only with netmode_大雷联网 and isSendFrontCapAtEnd set. It first sends write18J11,
                // whose exceptions are ignored, then the front-picture command using
                // FrontPictrueBh. The next block then sends the back-picture command in the same
                // call, so the platform receives front then back.
                if (backdata.NetMode == netmode_大雷联网 && backdata.isSendFrontCapAtEnd)//大雷删除18J11下面红灯
                {
                    try
                    {
                        // CLID is passed whole here, while most other platforms below get only the
                        // part before the first underscore.
                        dalei18J11 datesend18J11 = new dalei18J11(carTested.CLID, carTested.CLHP, carTested.Hpzl, carTested.VIN, "M1", stationinfdata.Jcxdh, "1");
                        string retcode = "", retmessage = "";
                        // write18J11 returns its codes through out parameters; they are not
                        // examined, and the Area-specific sends below follow whatever the result.
                        daleiinterface.write18J11(datesend18J11, out retcode, out retmessage);
                    }
                    catch { }


                    // The three Area checks are independent ifs, so at most one of 2, 3 or 10
                    // matches, and any other Area skips the front-picture command.
                    if (backdata.Area == 2)
                    {
                        // i runs from 0 to PictureReSendTimes inclusive, so a value of 2 gives up
                        // to three attempts (i = 0, 1, 2) and a negative value gives none. An
                        // exception counts as a failed attempt and the loop moves on to the next
                        // try.
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                // The attempt index is logged before each send, so the XML log
                                // shows how many tries were made.
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                dalei18H05 datesend18H05 = new dalei18H05(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "M1", stationinfdata.FrontPictrueBh);
                                string retcode = "", retmessage = "";
                                // write18H05 fills retcode and retmessage by ref; this loop stops
                                // on "0", while the writeOutlineCapturePicture loops below stop on
                                // "1".
                                daleiinterface.write18H05(datesend18H05, ref retcode, ref retmessage);
                                // Any other code, including the initial empty string left by a
                                // call that set nothing, leads to another attempt until the count
                                // runs out.
                                if (retcode == "0") break;
                            }
                            catch { }
                        }
                    }

                    // Builds a capturePicture message with FrontPictrueBh; the timestamp is taken
                    // fresh on each attempt, with milliseconds.
                    if (backdata.Area == 3)
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                // The empty string fills one constructor slot, and "M1" with
                                // FrontPictrueBh sits at the end, as in the other messages of this
                                // method.
                                capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                                string retcode = "", retmessage = "";
                                daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                                // Stops retrying once writeOutlineCapturePicture reports "1".
                                if (retcode == "1") break;
                            }
                            catch { }
                        }
                    }
                    // Area 10 repeats the Area 3 send exactly, same message, method and stop code.
                    if (backdata.Area == 10)
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.FrontPictrueBh);
                                string retcode = "", retmessage = "";
                                daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                                if (retcode == "1") break;
                            }
                            catch { }
                        }
                    }
                }

                // Back-picture command for netmode_大雷联网, sent whether or not isSendFrontCapAtEnd
                // is set. It mirrors the front block above, with BackPictureBh in place of
                // FrontPictrueBh, and uses the same retry loops and stop codes.
                if (backdata.NetMode == netmode_大雷联网)
                {
                    if (backdata.Area == 2)  //环测线大雷模式  18H05
                    {
                        // With PictureReSendTimes = 0 this makes exactly one attempt (i = 0),
                        // whatever the reply.
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                dalei18H05 datesend18H05 = new dalei18H05(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "M1", stationinfdata.BackPictureBh);
                                string retcode = "", retmessage = "";
                                // Stops when write18H05 returns "0"; other codes or exceptions
                                // lead to another try.
                                daleiinterface.write18H05(datesend18H05, ref retcode, ref retmessage);
                                if (retcode == "0") break;
                            }
                            catch { }
                        }
                    }

                    // Area 3 uses the capturePicture message and writeOutlineCapturePicture; the
                    // loop stops on "1".
                    if (backdata.Area == 3) //大雷模式
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                // Jyjgbh is included here, unlike the write18H05 message used for
                                // Area 2.
                                capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.BackPictureBh);
                                string retcode = "", retmessage = "";
                                daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                                if (retcode == "1") break;
                            }
                            catch { }
                        }
                    }

                    // Area 10 again repeats the Area 3 send unchanged.
                    if (backdata.Area == 10) //大雷模式
                    {
                        for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                        {
                            try
                            {
                                ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                                capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M1", stationinfdata.BackPictureBh);
                                string retcode = "", retmessage = "";
                                daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                                if (retcode == "1") break;
                            }
                            catch { }
                        }
                    }
                }

                // One attempt only, with no retry. The out codes are not looked at, and any
                // exception is dropped.
                if (backdata.NetMode == netmode_安车联网)//安车模式
                {
                    try
                    {
                        // Split('_')[0] keeps the text before the first underscore. For example,
                        // "A123_2" becomes "A123", and an id with no '_' is sent whole.
                        acInter.AccapturePicture carDataWrite = new acInter.AccapturePicture(
                            carTested.CLID.Split('_')[0],
                            stationinfdata.Jyjgbh,
                            stationinfdata.Jcxdh,
                            carTested.Jccs,
                            carTested.Hpzl,
                            carTested.CLHP,
                            carTested.VIN,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            "M1",
                            stationinfdata.BackPictureBh
                           );
                        // Filled by the call but not read afterwards.
                        string retcode, retmessage;
                        acinterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
                    }
                    catch
                    {
                    }
                }


                // Same fields and order as the previous block, but built with acNewInter's type
                // and sent through acnewinterface.
                if (backdata.NetMode == netmode_安车V60)//安车V60新接口模式
                {
                    try
                    {
                        acNewInter.AccapturePicture carDataWrite = new acNewInter.AccapturePicture(
                            carTested.CLID.Split('_')[0],
                            stationinfdata.Jyjgbh,
                            stationinfdata.Jcxdh,
                            carTested.Jccs,
                            carTested.Hpzl,
                            carTested.CLHP,
                            carTested.VIN,
                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                            "M1",
                            stationinfdata.BackPictureBh
                           );
                        string retcode, retmessage;
                        acnewinterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
                    }
                    catch
                    {
                    }
                }
                

                // Same field order as the AccapturePicture messages, but the timestamp has no
                // milliseconds part.
                if (backdata.NetMode == netmode_新力源联网)
                {
                    try
                    {

                        // A separate XlycapturePicture type, sent once through
                        // xlyinterface.writeCapturePicture.
                        XlycapturePicture carDataWrite = new XlycapturePicture(
                           carTested.CLID.Split('_')[0],
                          stationinfdata.Jyjgbh,
                          stationinfdata.Jcxdh,
                          carTested.Jccs ,
                          carTested.Hpzl,
                          carTested.CLHP,
                          carTested.VIN,
                          DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                          "M1",
                          stationinfdata.BackPictureBh
                         );
                        string retcode, retmessage;
                        xlyinterface.writeCapturePicture(carDataWrite, out retcode, out retmessage);
                    }
                    catch
                    {
                    }
                }

                // Uses the full CLID and carries no Jyjgbh or timestamp. The send and the returned
                // code and message are both echoed to textBox1.
                if (backdata.NetMode == netmode_安徽联网)//安徽模式
                {
                    try
                    {

                        AhcapturePicture carDataWrite = new AhcapturePicture(
                          carTested.CLID,
                         stationinfdata.Jcxdh,
                         carTested.Jccs,
                         carTested.Hpzl,
                         carTested.CLHP,
                         carTested.VIN,
                          "M1",
                         stationinfdata.BackPictureBh
                        );
                        // Written before the call, so the log shows the attempt even if the send
                        // throws.
                        diaplay_textBox(textBox1, "发送外廓拍后照\r\n");
                        string retcode, retmessage;
                        ahinterface.writeCapturePicture(carDataWrite, out retcode, out retmessage);
                        // Shows retcode and retmessage exactly as returned, without judging them.
                        diaplay_textBox(textBox1, "返回：code=" + retcode + ";message=" + retmessage + "\r\n");
                    }
                    catch
                    {
                    }





                }




                // Sends three messages in a fixed order: back picture with "00", front picture
                // with "02", then back picture with "02". Each is in its own try, so a failure in
                // one still lets the later ones go out.
                if (backdata.NetMode == netmode_万国联网)//南通模式
                {
                    // Area 3 routes all three messages through writeOutlineCapturePicturehn; any
                    // other Area uses writeOutlineCapturePicture with the same messages.
                    if (backdata.Area == 3)
                    {
                        try
                        {
                            // The trailing "00" is the only field that differs from the third
                            // message apart from the timestamp.
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.BackPictureBh, "00"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicturehn(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // FrontPictrueBh with "02"; the front picture id goes out during the
                            // back-picture step.
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.FrontPictrueBh, "02"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicturehn(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Same as the first message except for the trailing "02".
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.BackPictureBh, "02"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicturehn(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Every Area other than 3 ends up here, including values no other branch
                        // recognises.
                        try
                        {
                            // Repeats the three-message order above through
                            // writeOutlineCapturePicture.
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.BackPictureBh, "00"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Front picture id with "02", as in the Area 3 branch.
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.FrontPictrueBh, "02"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Back picture id with "02", the last of the three sends.
                            wgcapturePicture carDataWrite = new wgcapturePicture(
                                carTested.CLID.Split('_')[0],
                                stationinfdata.Jyjgbh,
                                stationinfdata.Jcxdh,
                                carTested.Jccs,
                                carTested.Hpzl,
                                carTested.CLHP,
                                carTested.VIN,
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                "M1",
                                stationinfdata.BackPictureBh, "02"
                               );
                            string retcode, retmessage;
                            wginterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
                        }
                        catch
                        {
                        }
                    }
                }

                // A single sr18N63 message with BackPictureBh plus an extra "M1H" argument; no
                // retry, and its codes are not read.
                if (backdata.NetMode == netmode_上饶源丰)//上饶模式
                {
                    try
                    {
                        // The timestamp is formatted without milliseconds, like the other
                        // 18N63-style messages here.
                        sr18N63 carDataWrite = new sr18N63(
                            carTested.CLID.Split('_')[0],
                             stationinfdata.Jyjgbh,
                             stationinfdata.Jcxdh,
                             carTested.Jccs,
                             carTested.Hpzl,
                             carTested.CLHP,
                             carTested.VIN,
                             DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                             "M1",
                             stationinfdata.BackPictureBh, "M1H"
                           );
                        string retcode, retmessage;
                        srinterface.write18N63(carDataWrite, out retcode, out retmessage);
                    }
                    catch
                    {
                    }
                }
            }

            // Outside the carTested.LWH block and gated by the checkBoxLWH control instead. It can
            // fire even when the local back shot was skipped.
            if (backdata.NetMode == netmode_益中祥联网 && checkBoxLWH.Checked)//益中祥模式
            {
                try
                {
                    // The message holds, in order: the CLID prefix before '_', "M1", BackPictureBh
                    // and "by1".
                    string[] arrayMessageText = new string[] {
                        carTested.CLID.Split('_')[0],
                        "M1",
                        stationinfdata.BackPictureBh,
                        "by1"
                    };
                    string retMsg;
                    // The send is identified by the first argument "picture"; the returned string
                    // and retMsg are not examined.
                    String res = yzxinterface.SendInfo("picture", arrayMessageText, out retMsg);
                }
                catch
                {
                }
            }
        }

        // 抓前照
        private bool btnJPEGFront_Capture(string fileName)
        {
            // Only starts a thread and returns, so true says nothing about whether a picture was
            // taken. When checkBoxReverseTest is checked, a front request runs
            // capture_backPicture, so the two cameras swap roles.
            try
            {
                // The checkbox is read once at call time; toggling it later does not affect a
                // thread already started.
                if (checkBoxReverseTest.Checked)
                {
                    System.Threading.Thread captureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(capture_backPicture));
                    captureThread.Start(fileName);
                }
                else
                {
                    System.Threading.Thread captureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(capture_frontPicture));
                    captureThread.Start(fileName);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from creating or starting the thread land here; errors inside
                // the capture happen on the new thread.
                ini.INIIO.saveLogInf("抓拍前照异常：" + ex.Message);
            }
            // Returned on every path, including after the catch logs an exception.
            return true;
        }
        // 抓后照
        private bool btnJPEGBack_Capture(string fileName)   //JPEG抓图        
        {
            // Mirror of btnJPEGFront_Capture: a back request runs capture_frontPicture when
            // checkBoxReverseTest is checked, and capture_backPicture otherwise.
            try
            {
                if (checkBoxReverseTest.Checked)
                {
                    System.Threading.Thread captureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(capture_frontPicture));
                    captureThread.Start(fileName);
                }
                else
                {
                    System.Threading.Thread captureThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(capture_backPicture));
                    captureThread.Start(fileName);
                }
            }
            catch (Exception ex)
            {
                ini.INIIO.saveLogInf("抓拍后照异常：" + ex.Message);
            }
            // Also always true, whether or not the thread started.
            return true;
        }

        //开启线程处理显示结果
        private void startDisplayResultThread(string result)
        {
            // Runs displayResultOnLed on its own thread, so the caller is not held up by the LED
            // send; the result string is passed boxed.
            Thread th_displayResult = new Thread(new ParameterizedThreadStart(displayResultOnLed));
            th_displayResult.Start(result);
        }//开启线程处理显示结果

        //显示结果
        private void displayResultOnLed(object result)
        {
            // When ledcontrol is null nothing is shown, neither the label text nor the LED.
            if (ledcontrol != null)
            {
                // The label and panel get the result text whatever its value, before the LED
                // branch below picks its text.
                Msg(labelts2, panelts2, "车辆检测" + (string)result, Color.LightCoral);

                // Only the exact string "合格" selects the first LED text. Any other value,
                // including null or text with extra spaces, shows the second one.
                if ((string)result == "合格")
                    ledcontrol.led_display("　车辆检测合格　", 0x00, 00, 0x20, 0x20, 00, 00, 0x00, 0x00, 1, 4, 10);
                else
                    ledcontrol.led_display("车辆检测不合格　", 0x00, 00, 0x20, 0x20, 00, 00, 0x00, 0x00, 1, 4, 10);
            }
        }

        /// <summary>
        /// Starts captureZbzlFrontPicture on a new thread and returns true at once, before any
        /// capture has happened.
        /// </summary>
        private bool startCaptureZbzlFrontThread(string fileName)
        {
            Thread th_zbzlFront = new Thread(new ParameterizedThreadStart(captureZbzlFrontPicture));
            th_zbzlFront.Start(fileName);

            return true;
        }

        /// <summary>
        /// Takes the picture on the m_lUserID session only when the vehicle has ZBZL but not LWH
        /// and backdata.Area is 8. The platform notifications that follow run on every call,
        /// whatever that test gave. Messages carry "Z1", except the Area 10 one, which carries
        /// "M2".
        /// </summary>
        private void captureZbzlFrontPicture(object fileName)
        {
            if (!carTested.LWH && carTested.ZBZL && backdata.Area == 8)
            {
                // Stamped before the frontCapDelayTime sleep, so it is the request time rather
                // than the capture time.
                zp1pssj = DateTime.Now;//拍前照时间

                string filepath = (string)fileName;
                // Channel 1, but on the m_lUserID session rather than the m_lUserIDBack one used
                // for back pictures.
                Int32 nChannel = 1;                //预览通道号

                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                lpJpegPara.wPicQuality = 0;     //图像质量 Image quality
                lpJpegPara.wPicSize = 0xff;     //抓图分辨率 Picture size: 0xff-Auto(使用当前码流分辨率) 

                // Milliseconds, using frontCapDelayTime rather than the backCapDelayTime used in
                // capture_backPicture.
                System.Threading.Thread.Sleep(backdata.frontCapDelayTime);   //延时

                //显示抓拍
                if (!CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID, nChannel, ref lpJpegPara, filepath)) //NET_DVR_CaptureJPEGPicture为生成图片，nChannel为通道号
                {
                    // Results go through Ref_Textbox_Text here instead of textBox1.AppendText.
                    iLastErr = CHCNetSDK.NET_DVR_GetLastError();
                    str = "NET_DVR_CaptureJPEGPicture failed, error code= " + iLastErr;
                   Ref_Textbox_Text(textBox1,str + "\r\n");
                    //抓拍失败 6:64-抓拍超时 Error code=8失败 9内存不足错误 7命令执行失败 4端口问题

                }
                else
                {
                    // Logged whenever the SDK returns true; the file itself is not checked.
                    str = "Successful to capture the JPEG file and the saved file is " + filepath;
                    //显示抓拍成功
                   Ref_Textbox_Text( textBox1, str + "\r\n");
                }
            }

            //向联网平台发送整备质量前照拍摄指令
            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网)
            {
                // The enclosing block is entered for any of three NetMode values, or when
                // backdata.carinf is 5. Inside it, Area 2, 3 and 10 are tested in that order. Any
                // other Area except 5 and 1 falls through to writeZbzlCapturePicture, and Area 5
                // or 1 sends nothing.
                if (backdata.Area == 2)//大雷模式  18H05
                {
                    // Up to PictureReSendTimes + 1 tries, stopping when write18H05 returns "0".
                    for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                            // Uses ZbzlFrontPictureBh with "Z1", in the same constructor order as
                            // the back-picture 18H05 message.
                            dalei18H05 datesend18H05 = new dalei18H05(carTested.CLID, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "Z1", stationinfdata.ZbzlFrontPictureBh);
                            string retcode = "", retmessage = "";
                            daleiinterface.write18H05(datesend18H05, ref retcode, ref retmessage);
                            if (retcode == "0") break;
                        }
                        catch { }
                    }
                }
                else if (backdata.Area == 3)//大雷模式
                {
                    // Area 3: writeOutlineCapturePicture with "Z1", retried until "1".
                    for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                            capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlFrontPictureBh);
                            string retcode = "", retmessage = "";
                            daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                            if (retcode == "1") break;
                        }
                        catch { }
                    }
                }
                else if (backdata.Area == 10)//大雷模式
                {
                    for (int i = 0; i <= backdata.PictureReSendTimes; i++)
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                            // Same as Area 3 except the code slot holds "M2" instead of "Z1".
                            capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "M2", stationinfdata.ZbzlFrontPictureBh);
                            string retcode = "", retmessage = "";
                            daleiinterface.writeOutlineCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                            if (retcode == "1") break;
                        }
                        catch { }
                    }
                }
                else if (backdata.Area != 5 && backdata.Area != 1)
                {
                    // For example, Area 8 lands here. It sends the same capturePicture shape
                    // through writeZbzlCapturePicture and stops on "1".
                    for (int i = 0; i <= backdata.PictureReSendTimes; i++) //整备质量  18J12
                    {
                        try
                        {
                            ini.INIIO.saveXmlLogInf("[第" + i + "次发送拍照指令]");
                            capturePicture dateCapture18J12 = new capturePicture(carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), "Z1", stationinfdata.ZbzlFrontPictureBh);
                            string retcode = "", retmessage = "";
                            daleiinterface.writeZbzlCapturePicture(dateCapture18J12, ref retcode, ref retmessage);
                            if (retcode == "1") break;
                        }
                        catch { }
                    }
                }
            }


            // One send with no retry, and the out codes are not read.
            if (backdata.NetMode == netmode_安车联网)//安车模式
            {
                acInter.AccapturePicture carDataWrite = new acInter.AccapturePicture(
                    carTested.CLID.Split('_')[0],
                    stationinfdata.Jyjgbh,
                    stationinfdata.Jcxdh,
                    carTested.Jccs,
                    carTested.Hpzl,
                    carTested.CLHP,
                    carTested.VIN,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    "Z1",
                    stationinfdata.ZbzlFrontPictureBh
                   );
                // Filled by the call and then discarded.
                string retcode, retmessage;
                acinterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
            }


            // Same fields through acNewInter and acnewinterface.
            if (backdata.NetMode == netmode_安车V60)//安车模式
            {
                acNewInter.AccapturePicture carDataWrite = new acNewInter.AccapturePicture(
                    carTested.CLID.Split('_')[0],
                    stationinfdata.Jyjgbh,
                    stationinfdata.Jcxdh,
                    carTested.Jccs,
                    carTested.Hpzl,
                    carTested.CLHP,
                    carTested.VIN,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    "Z1",
                    stationinfdata.ZbzlFrontPictureBh
                   );
                string retcode, retmessage;
                acnewinterface.writeOutlineCapturePicture(carDataWrite, out retcode, out retmessage);
            }


            // This xly message uses a millisecond timestamp, while the back-picture xly message
            // uses whole seconds.
            if (backdata.NetMode == netmode_新力源联网)
            {
                XlycapturePicture carDataWrite = new XlycapturePicture(
                    carTested.CLID.Split('_')[0],
                    stationinfdata.Jyjgbh,
                    stationinfdata.Jcxdh,
                    carTested.Jccs,
                    carTested.Hpzl,
                    carTested.CLHP,
                    carTested.VIN,
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"),
                    "Z1",
                    stationinfdata.ZbzlFrontPictureBh
                   );
                string retcode, retmessage;
                xlyinterface.writeCapturePicture(carDataWrite, out retcode, out retmessage);
            }
            // Full CLID again, and the send and its reply are echoed to textBox1 as in the
            // back-picture case.
            if (backdata.NetMode == netmode_安徽联网)//安徽模式
            {
                try
                {
                    AhcapturePicture carDataWrite = new AhcapturePicture(
                     carTested.CLID,
                     stationinfdata.Jcxdh,
                    carTested.Jccs,
                     carTested.Hpzl,
                    carTested.CLHP,
                    carTested.VIN,
                    "Z1",
                    stationinfdata.ZbzlFrontPictureBh
                    );
                    // Logged before the call, so a throwing send still leaves this line in the
                    // text box.
                    diaplay_textBox(textBox1, "发送整备质量拍前照\r\n");
                    string retcode, retmessage;
                    ahinterface.writeCapturePicture(carDataWrite, out retcode, out retmessage);
                    diaplay_textBox(textBox1, "返回：code=" + retcode + ";message=" + retmessage + "\r\n");
                }
                catch
                {
                }
            }

            // Unlike the back-picture 益中祥 send, this one is not gated by any checkbox.
            if (backdata.NetMode == netmode_益中祥联网)//益中祥模式
            {
                try
                {
                    // Same layout as the back-picture message, but with "Z1" and
                    // ZbzlFrontPictureBh.
                    string[] arrayMessageText = new string[] {
                        carTested.CLID.Split('_')[0],
                        "Z1",
                        stationinfdata.ZbzlFrontPictureBh,
                        "by1"
                    };
                    string retMsg;
                    String res = yzxinterface.SendInfo("picture", arrayMessageText, out retMsg);
                }
                catch
                {
                }
            }
            

            // HcSc18C55 carries stationinfdata.Outlinegwbh and "Z1" rather than a picture id.
            // capture_backPicture has no branch for netmode_海成四川联网.
            if (backdata.NetMode == netmode_海成四川联网)//海成四川联网接口
            {
                try
                {
                    // The timestamp is the last argument here, whereas most other messages put it
                    // before the code slot.
                    HcSc18C55 carDataWrite = new HcSc18C55(
                    carTested.CLID.Split('_')[0],
                    stationinfdata.Jyjgbh,
                    stationinfdata.Jcxdh,
                    carTested.Jccs,
                    carTested.Hpzl,
                    carTested.CLHP,
                    carTested.VIN,
                    stationinfdata.Outlinegwbh,
                    "Z1",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
                    );
                    string retcode, retmessage;
                    hcinterfacesc.write18C55(carDataWrite, out retcode, out retmessage);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Starts captureZbzlBackPicture on a new thread with fileName and returns true
        /// immediately, so the result says nothing about the capture.
        /// </summary>
        private bool startCaptureZbzlBackThread(string fileName)
        {
            Thread th_zbzlBack = new Thread(new ParameterizedThreadStart(captureZbzlBackPicture));
            th_zbzlBack.Start(fileName);

            return true;
        }
    }
}
