using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Emgu.CV;
using Emgu.CV.Structure;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Management;
using System.Net.Sockets;
using System.Timers;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using static vehicleContour.Form1;
namespace vehicleContour
{
    public partial class printReport
    {
        /// <summary>
        /// Prints the test report of a record: kind 0 finds it by clid (the query screens' print
        /// button), 1 by lsh (the automatic print after a test). It is the report the controlling
        /// program's PrintReport command prints (autoPrintbyClid), with no reply to anyone. A
        /// missing record prints nothing.
        /// </summary>
        public void printByClidOrLsh(int kind, string clid, string lsh)
        {
            // kind 1 looks the record up by lsh; any other value, not only 0, falls through to the
            // clid lookup. The record is fetched here only to learn its CLID and whether it
            // exists, because autoPrintbyClid fetches it again by that CLID, so an lsh request is
            // printed through the clid path. respondname and respondid are passed as null, which
            // later sends Print down its reply-less branch.
            SYS_MODEL.recordModel record = kind == 1 ? vcmlogin.getCarInfatDetectListByLSH(lsh) : vcmlogin.getCarInfatDetectListByCLID(clid);
            // The lookups mark a missing record with CLID "-2". Because that is checked here, the
            // not-found reply inside autoPrintbyClid is never reached from this method, so nothing
            // is sent for a missing record. The record's own CLID is passed on, not the clid
            // argument, and that is what lets the lsh lookup end in a clid-based print.
            if (record.CLID != "-2")
                autoPrintbyClid(record.CLID, null, null);
        }

        /// <summary>
        /// Prints the test report for the record found by clid. Nothing is printed when the record
        /// is missing; the client then gets a -1 status at once. An empty clid, or a ReportStyle
        /// other than 0, 1, 2, 3 or 4, ends the call with nothing printed and no reply sent.
        /// </summary>
        public void autoPrintbyClid(string clid, string respondname, string respondid)
        {
            // clid is compared with "" only. A null clid passes this test and goes on to the lookup.
            if (clid != "")
            {
                // Each ReportStyle value has its own self-contained branch that repeats the
                // lookup, image and parameter work and ends in the same render-and-print tail. The
                // layouts are ReportContour or ReportContourNj for 0, ReportContourZc for 1,
                // ReportContourFst for 4, ReportContourGz for 2 and ReportContourLps for 3, all
                // read from the install folder. A change to shared steps, such as the image
                // fallback, has to be repeated in all five branches.
                if(backdata.ReportStyle==0)
                {
                    // The full record is loaded again even when the call comes from
                    // printByClidOrLsh. A miss comes back as a record object whose CLID is "-2",
                    // which is why its fields can be read below before the miss is checked.
                    SYS_MODEL.recordModel detectinfdata = vcmlogin.getCarInfatDetectListByCLID(clid);
                    // CLLX is split at '_' and the second piece is the kind name, so "K_X" gives
                    // "X" and "K_X_Y" also gives "X". A CLLX with no '_' throws
                    // IndexOutOfRangeException here. Because this runs before the CLID check, even
                    // the record returned for a miss needs such a CLLX, or the not-found reply is
                    // never sent.
                    string carkind = detectinfdata.CLLX.Split('_')[1];
                    // cllxdata supplies per-kind "Y" flags; in this style HXLENGTH, HXWIDTH and
                    // HXHEIGHT decide whether the rear-overhang Xz, Pd and Wc values are printed
                    // or replaced by "/".
                    SYS_MODEL.cllxModel cllxdata = vcmlogin.getCllxContentByName(carkind);
                    // Image directories are looked up by the record's own LSH, not by the clid
                    // argument.
                    SYS_MODEL.IMAGEModel imageinfdata = vcmlogin.getImageDirByLSH(detectinfdata.LSH);
                    // A miss answers the requester with status -1 at once and skips rendering, so
                    // m_streams is not reset on this path and Print is not called.
                    if (detectinfdata.CLID == "-2")
                    {
                        // The reply text is respondname;respondid;status;message; with ';' as
                        // separator. A null respondname or respondid is joined as an empty string,
                        // giving a message that starts with ";;".
                        ini.cDll.SendMess(2, respondname + ";" + respondid + ";-1;没有找到检测数据;");
                    }
                    else
                    {
                        // A new LocalReport is built for every print; the ReportPath, parameters
                        // and rendering set below apply to this instance only.
                        LocalReport localReport = new LocalReport();
                        // frontdir and backdir are assigned on every path below, so their empty
                        // starting value never reaches the report.
                        string frontdir = "";
                        string backdir = "";
                        //图片不存在加载本地图片
                        string laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        string laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                         // matchpath stays empty unless the record has LWH set; an empty matchpath
                         // is one of the conditions that stops the laser pictures from being
                         // redrawn in the back-image block.
                         string matchpath = "";
                        //车辆外廓尺寸超标显示
                         if (detectinfdata.LWH)
                         {
                             // YL3 loses its first character and is appended to the install
                             // folder, so a YL3 of ".\m\a" gives StartupPath + "\m\a". With LWH
                             // set, an empty YL3 makes Remove throw ArgumentOutOfRangeException
                             // and aborts the print.
                             matchpath = Application.StartupPath + detectinfdata.YL3.Remove(0, 1);
                         }
                        string jcywc = "";
                        // jczbz is printed as parameterCXXZ and stays empty unless both checks
                        // below pass.
                        string jczbz = "";
                         // LENGTHBZ can hold "standard;limit". The limit line is considered only
                         // when a ';' is present; the part before ';' is what parameterLengthBz
                         // prints either way.
                         if (detectinfdata.LENGTHBZ.Contains(";"))
                         {
                             // With Gb1589 set to "Y", the text after ';' of LENGTHBZ, WIDTHBZ and
                             // HEIGHTBZ is joined into one limit line. Only LENGTHBZ is checked
                             // for ';', so WIDTHBZ and HEIGHTBZ must contain one too, or reading
                             // [1] throws. For LENGTHBZ "12000;18100" the line shows 18100 for
                             // length while parameterLengthBz prints 12000.
                             if (backdata.Gb1589 == "Y")
                                 jczbz = "(外廓尺寸的最大限值:长度：" + detectinfdata.LENGTHBZ.Split(';')[1] + "/宽度：" + detectinfdata.WIDTHBZ.Split(';')[1] + "/高度：" + detectinfdata.HEIGHTBZ.Split(';')[1] + ")";
                             else
                                 jczbz = "";
                         }
                         if (detectinfdata.YL4 != "" && detectinfdata.YL4 != null)
                         {
                             string[] hbzs = detectinfdata.YL4.Split('/');

                             for (int i = 0; i < hbzs.Count(); i++)
                             {
                                 jcywc = jcywc + "轴距" + (i + 1).ToString() + ":" + hbzs[i] + "mm  /";
                             }
                             if (jcywc.Length > 0)
                                 jcywc = jcywc.Remove(jcywc.Length - 1);
                         }
                         // An empty IMAGEFRONTDIR skips all file checks and sets both the front
                         // photo and the front laser image to the fallback picture.
                         if (imageinfdata.IMAGEFRONTDIR != "")
                         {
                             if (File.Exists(Application.StartupPath + imageinfdata.IMAGEFRONTDIR.Remove(0, 1)))
                             {
                                 // The existing photo is passed as a file URI so the layout can
                                 // load it once external images are enabled further down.
                                 frontdir = @"file:///" + Application.StartupPath + imageinfdata.IMAGEFRONTDIR.Remove(0, 1);
                             }
                             else
                             {
                                 // A stored path that no longer points to a file falls back to the
                                 // error picture, so the image parameter is never empty.
                                 frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             }
                             // The laser file name is derived from the photo name: the last four
                             // characters are dropped and "Laser.jpg" is appended, so
                             // ".\img\f.jpg" is checked as StartupPath + "\img\fLaser.jpg". A
                             // non-empty IMAGEFRONTDIR shorter than four characters makes Remove
                             // throw.
                             if (File.Exists(Application.StartupPath + imageinfdata.IMAGEFRONTDIR.Remove(imageinfdata.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                             {
                                 // s keeps the leading character of the stored path so that the
                                 // Remove(0, 1) on the next line strips it the same way as for the
                                 // photo itself.
                                 string s = imageinfdata.IMAGEFRONTDIR.Remove(imageinfdata.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                 laserfrontimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                             }
                             else
                             {
                                 // No saved front laser file: the fallback picture is set here,
                                 // though a successful redraw in the back-image block can still
                                 // replace it.
                                 laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             }
                         }
                         else
                         {
                             // Both front images use the fallback when no front directory is
                             // stored.
                             frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                         }
                         // The back block mirrors the front block except that a missing back laser
                         // file can trigger a redraw of both laser pictures from matchpath.
                         if (imageinfdata.IMAGEBACKDIR != "")
                         {
                             // Same existence check as for the front photo: leading character
                             // dropped, path appended to the install folder.
                             if (File.Exists(Application.StartupPath + imageinfdata.IMAGEBACKDIR.Remove(0, 1)))
                             {
                                 // The existing back photo becomes a file URI built like the front
                                 // one.
                                 backdir = @"file:///" + Application.StartupPath + imageinfdata.IMAGEBACKDIR.Remove(0, 1);

                             }
                             else
                             {
                                 // A stored back path with no file behind it falls back to the
                                 // error picture.
                                 backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             }

                             // Same name derivation as the front laser file: ".\img\b.jpg" is
                             // checked as StartupPath + "\img\bLaser.jpg".
                             if (File.Exists(Application.StartupPath + imageinfdata.IMAGEBACKDIR.Remove(imageinfdata.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                             {
                                 string s = imageinfdata.IMAGEBACKDIR.Remove(imageinfdata.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                 // The leading character of s is dropped only after "Laser.jpg"
                                 // has been appended, matching the path that was checked.
                                 laserbackimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                             }
                             else if (matchpath != "" && detectinfdata.LWH)
                             {
                                 // Before a redraw, LENGTH and HEIGHT are parsed into the class
                                 // fields vehicleLength and vehicleheight, which are set ahead of
                                 // the init_data call. int.Parse throws FormatException for an
                                 // empty or decimal text such as "4500.5" and OverflowException
                                 // beyond Int32 range, and either aborts the whole print.
                                 vehicleLength = int.Parse(detectinfdata.LENGTH);
                                 vehicleheight = int.Parse(detectinfdata.HEIGHT);

                                 // init_data is given matchpath and reports success as a bool;
                                 // only on true are printcontrol.img1 and img2 written out. On
                                 // false, laserbackimage keeps the fallback and laserfrontimage
                                 // keeps what the front block chose.
                                 if (printcontrol.init_data(matchpath))
                                 {
                                     // Both images are saved under fixed names in the picture
                                     // folder, so every redraw overwrites the files of the
                                     // previous vehicle; IntPtr.Zero passes no encoder parameters.
                                     CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                                     CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);
                                     // A successful redraw replaces both laser parameters,
                                     // including a front laser file found earlier, so the two
                                     // pictures come from the same redraw.
                                     laserfrontimage= @"file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                         laserbackimage = @"file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                 }
                             }
                             else
                             {
                                 // No saved back laser file and no redraw possible: only the back
                                 // laser image falls back; the front one stays as set above.
                                 laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             }
                         }
                         else
                         {
                             // With no back directory stored, both back images fall back and no
                             // redraw is attempted even when LWH is set.
                             backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                             laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                         }
                        // jcxzs starts as four copies of YL5 so that indexes 0 to 3 are valid when
                        // YL5 has no ';'. In that case every entry is the raw YL5 text, not the
                        // regex output.
                        string[] jcxzs={detectinfdata.YL5,detectinfdata.YL5,detectinfdata.YL5,detectinfdata.YL5 };
                        // The pattern matches runs of the digits 1 to 9; a 0 ends a run, so "105"
                        // yields the two matches "1" and "5".
                        Regex rg = new Regex(@"([1-9]+)");
                        // Each match is replaced by what OutPutMatch returns for it and the rest
                        // of YL5 is kept as is. A null YL5 makes Regex.Replace throw
                        // ArgumentNullException.
                        string outText = rg.Replace(detectinfdata.YL5, new MatchEvaluator(OutPutMatch));
                        // Only text with ';' is split, and it then needs at least four pieces
                        // because jcxzs[3] is read for parameterZbzlXZ. Given "a;b;c;d", entry 0
                        // feeds every dimension Xz parameter, entry 1 parameterLbXz and entry 3
                        // parameterZbzlXZ.
                        if (outText.Contains(";"))
                            jcxzs = outText.Split(';');
                        // Empty fields print "/". Standards print the part of LENGTHBZ, WIDTHBZ
                        // and HEIGHTBZ before ';'. Xz values appear only with LWH set,
                        // rear-overhang Xz and Pd also need the kind flag "Y", and wheel-side
                        // values need LB. parameterLb joins LBLEFT and LBRIGHT with '/'. YL4 is
                        // read as four ';' segments, segments 0 to 2 each with at least four '/'
                        // entries, or indexing throws. GCZBZL equal to ";" prints "/" for error
                        // and verdict; otherwise it splits into those two. YL8 "a;b" gives Czy "a"
                        // and Jsy "b".
                        ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata.YL1),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata.CLLX),//7.车辆类型

                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata.LENGTH==""?"/":detectinfdata.LENGTH),//长度
                        new ReportParameter("parameterLengthBz", detectinfdata.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata.LENGTHPD==""?"/":detectinfdata.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata.WIDTH==""?"/":detectinfdata.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata.WIDTHPD==""?"/":detectinfdata.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata.HEIGHT==""?"/":detectinfdata.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata.HEIGHTPD==""?"/": detectinfdata.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata.HXLENGTH==""?"/":detectinfdata.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata.HXLENGTHBZ==""?"/": detectinfdata.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata.LWH&&cllxdata.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata.LWH&&cllxdata.HXLENGTH=="Y"? detectinfdata.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata.HXWIDTH==""?"/":detectinfdata.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata.HXWIDTHBZ==""?"/": detectinfdata.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata.LWH&&cllxdata.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata.LWH&&cllxdata.HXWIDTH=="Y"? detectinfdata.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata.HXHEIGHT==""?"/":detectinfdata.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata.HXHEIGHTBZ==""?"/":detectinfdata.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata.LWH&&cllxdata.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata.LWH&&cllxdata.HXHEIGHT=="Y"? detectinfdata.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata.LB==true?detectinfdata.LBLEFT+"/"+detectinfdata.LBRIGHT:"/"),//.轮边(左/右)LB
                        new ReportParameter("parameterLbBz", detectinfdata.LB==true?detectinfdata.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata.LB==true?detectinfdata.LBPD:"/"),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata.LB==true?detectinfdata.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLengthWc",detectinfdata.LENGTHWC.Contains("("  )?detectinfdata.LENGTHWC:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata.WIDTHWC.Contains("(")?detectinfdata.WIDTHWC:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata.HEIGHTWC.Contains("(")?detectinfdata.HEIGHTWC:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata.HXLENGTH=="Y"&&detectinfdata.HXLENGTHWC!=null?detectinfdata.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata.HXWIDTH=="Y"&&detectinfdata.HXWIDTHWC!=null?detectinfdata.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata.HXHEIGHT=="Y"&&detectinfdata.HXHEIGHTWC!=null?detectinfdata.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ1WC",detectinfdata.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata.YL4.Split(';')[2].Split('/')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                        new ReportParameter("parameterZJPD",detectinfdata.YL4.Split(';')[3]==""?"/":detectinfdata.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZJ5",""),//.轴5结果
                        new ReportParameter("parameterZbzlXZ", jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata.ZCZBZL==""?"/":detectinfdata.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata.QYCZBZL==""?"/":detectinfdata.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata.GCZBZL==";"?"/":detectinfdata.GCZBZL.Split(';')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata.GCZBZL==";"?"/":detectinfdata.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata.YL8.Contains(";")?detectinfdata.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata.YL8.Contains(";")?detectinfdata.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                    };

                        // YL1 is compared with two fixed inspection-kind texts; each uses the
                        // detailed ReportContour layout only when its own judgeconfigdata flag is
                        // on, and any other YL1 value or a switched-off flag gets ReportContourNj.
                        // Both layouts receive the same parameter array, so every name in it has
                        // to be declared in both files.
                        if (detectinfdata.YL1 == "新车上牌" && judgeconfigdata.Xcdetailreport == true)
                            localReport.ReportPath = Application.StartupPath + "\\ReportContour.rdlc";
                        else if (detectinfdata.YL1 == "车辆年检" && judgeconfigdata.Detailreport == true)
                            localReport.ReportPath = Application.StartupPath + "\\ReportContour.rdlc";
                        else
                            localReport.ReportPath = Application.StartupPath + "\\ReportContourNj.rdlc";
                        localReport.EnableExternalImages = true;
                        // Parameters are set after ReportPath so the layout that declares them is
                        // already chosen; their names must match that layout's declared
                        // parameters.
                        localReport.SetParameters(ps);
                        // No data sources are attached: every value on the page comes from the
                        // parameters.
                        localReport.DataSources.Clear();
                        // Output is EMF pages of 8.27 by 11.69 inches, the A4 size, with 0.25 inch
                        // margins on all four sides.
                        string deviceInfo =
                               "<DeviceInfo>" +
                               "  <OutputFormat>EMF</OutputFormat>" +
                               "  <PageWidth>8.27in</PageWidth>" +
                               "  <PageHeight>11.69in</PageHeight>" +
                               "  <MarginTop>0.25in</MarginTop>" +
                               "  <MarginLeft>0.25in</MarginLeft>" +
                               "  <MarginRight>0.25in</MarginRight>" +
                               "  <MarginBottom>0.25in</MarginBottom>" +
                               "</DeviceInfo>";
                        // Render hands its warnings back here; they are not read further.
                        Warning[] warnings;
                        // m_streams is given a fresh empty list just before Render, which calls
                        // CreateStream; Print later checks this same field and returns when it is
                        // empty.
                        m_streams = new List<Stream>();
                        // The "Image" renderer with the EMF OutputFormat calls CreateStream once
                        // per rendered page. Rendering errors, such as a missing layout file or a
                        // declared parameter left unset, are thrown out of this call.
                        localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                        // Each stream is rewound to position 0 after rendering has written it, so
                        // reading for printing starts at its beginning.
                        foreach (Stream stream in m_streams)
                        stream.Position = 0;
                        // respondname and respondid are passed through unchanged; Print decides
                        // from respondname whether a reply is sent.
                        Print(respondname, respondid);
                    }
                }
                else if (backdata.ReportStyle == 1)
                {
                        // Style 1 loads the same three pieces as style 0: the record by clid, the
                        // kind settings named by the part of CLLX after the first '_', and the
                        // image directories by the record's own LSH.
                        SYS_MODEL.recordModel detectinfdata1 = vcmlogin.getCarInfatDetectListByCLID(clid);
                        // As in style 0, a CLLX without '_' throws here, before the not-found
                        // check below can send its reply.
                        string carkind1 = detectinfdata1.CLLX.Split('_')[1];
                        // In this style the cllxdata1 flags again gate only the rear-overhang
                        // values.
                        SYS_MODEL.cllxModel cllxdata1 = vcmlogin.getCllxContentByName(carkind1);
                        SYS_MODEL.IMAGEModel imageinfdata1 = vcmlogin.getImageDirByLSH(detectinfdata1.LSH);
                        // Miss: status -1 is sent and nothing is rendered; neither parameter set
                        // is built.
                        if (detectinfdata1.CLID == "-2")
                        {
                            ini.cDll.SendMess(2, respondname + ";" + respondid + ";-1;没有找到检测数据;");
                        }
                        else
                        {
                            // From here to the regex step the image, laser and limit handling is
                            // the same as in style 0; what differs is jcywc, the parameter sets
                            // and the layout.
                            LocalReport localReport = new LocalReport();
                            string frontdir = "";
                            string backdir = "";
                            //图片不存在加载本地图片
                            string laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            string laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            // Stays empty without LWH, which rules out the redraw further down.
                            string matchpath = "";
                            //车辆外廓尺寸超标显示
                            if (detectinfdata1.LWH)
                            {
                                // YL3 minus its first character under the install folder; an empty
                                // YL3 throws when LWH is set.
                                matchpath = Application.StartupPath + detectinfdata1.YL3.Remove(0, 1);
                            }
                            string jcywc = "";
                            // Printed as parameterCXXZ; empty unless both checks below pass.
                            string jczbz = "";
                            // The limit line is built only when LENGTHBZ carries a ';'.
                            if (detectinfdata1.LENGTHBZ.Contains(";"))
                            {
                                // WIDTHBZ and HEIGHTBZ are not checked for ';' and must have one,
                                // or reading [1] throws.
                                if (backdata.Gb1589 == "Y")
                                    jczbz = "(外廓尺寸的最大限值:长度：" + detectinfdata1.LENGTHBZ.Split(';')[1] + "/宽度：" + detectinfdata1.WIDTHBZ.Split(';')[1] + "/高度：" + detectinfdata1.HEIGHTBZ.Split(';')[1] + ")";
                                else
                                    jczbz = "";
                            }
                            // jcywc is built here and printed as parameterZJ; both an empty and a
                            // null YL4 leave it empty.
                            if (detectinfdata1.YL4 != "" && detectinfdata1.YL4 != null)
                            {
                                // Only the first ';' segment of YL4 is used, split at '/'.
                                // "3200/1350//" gives the entries "3200", "1350", "" and "".
                                string[] hbzs = detectinfdata1.YL4.Split(';')[0].Split('/');

                                for (int i = 0; i < hbzs.Count(); i++)
                                {
                                    // Empty entries are skipped, so missing axle positions leave
                                    // no gaps in the printed text.
                                    if (hbzs[i] != "")
                                        jcywc = jcywc + hbzs[i] + "/";
                                }
                                // The trailing '/' added by the loop is removed: the entries above
                                // give "3200/1350".
                                if (jcywc.Length > 0)
                                    jcywc = jcywc.Remove(jcywc.Length - 1);
                            }
                            // Empty front directory: both front images fall back, as in style 0.
                            if (imageinfdata1.IMAGEFRONTDIR != "")
                            {
                                // Existence is checked on StartupPath plus the stored path without
                                // its first character.
                                if (File.Exists(Application.StartupPath + imageinfdata1.IMAGEFRONTDIR.Remove(0, 1)))
                                {
                                    frontdir = @"file:///" + Application.StartupPath + imageinfdata1.IMAGEFRONTDIR.Remove(0, 1);
                                }
                                else
                                {
                                    // Stored photo missing on disk: fallback picture.
                                    frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                                // Looks for the photo name with its last four characters replaced
                                // by "Laser.jpg"; a stored path under four characters throws.
                                if (File.Exists(Application.StartupPath + imageinfdata1.IMAGEFRONTDIR.Remove(imageinfdata1.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata1.IMAGEFRONTDIR.Remove(imageinfdata1.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                    // s still has its leading character, which is stripped here
                                    // after the suffix is added.
                                    laserfrontimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else
                                {
                                    // No front laser file; a redraw below can still replace this.
                                    laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No front directory stored, so both front images fall back.
                                frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Back block: same file checks, plus the redraw when the back laser
                            // file is missing.
                            if (imageinfdata1.IMAGEBACKDIR != "")
                            {
                                // Same path form as the front photo check.
                                if (File.Exists(Application.StartupPath + imageinfdata1.IMAGEBACKDIR.Remove(0, 1)))
                                {
                                    // Existing back photo as a file URI.
                                    backdir = @"file:///" + Application.StartupPath + imageinfdata1.IMAGEBACKDIR.Remove(0, 1);

                                }
                                else
                                {
                                    // Back photo missing on disk: fallback picture.
                                    backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }

                                // Back laser file name derived from the back photo name.
                                if (File.Exists(Application.StartupPath + imageinfdata1.IMAGEBACKDIR.Remove(imageinfdata1.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata1.IMAGEBACKDIR.Remove(imageinfdata1.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserbackimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else if (matchpath != "" && detectinfdata1.LWH)
                                {
                                    // LENGTH and HEIGHT must be whole numbers; int.Parse throws
                                    // otherwise and the print is aborted.
                                    vehicleLength = int.Parse(detectinfdata1.LENGTH);
                                    vehicleheight = int.Parse(detectinfdata1.HEIGHT);

                                    // Only a true result from init_data writes and uses the
                                    // redrawn images.
                                    if (printcontrol.init_data(matchpath))
                                    {
                                        // Fixed file names under picture are overwritten on every
                                        // redraw.
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);
                                        // Both laser parameters are replaced, including any front
                                        // laser file found above.
                                        laserfrontimage = @"file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                                        laserbackimage = @"file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                }
                                else
                                {
                                    // No laser file and no redraw: back laser image falls back.
                                    laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No back directory: both back images fall back and no redraw is
                                // tried.
                                backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Four copies of YL5 keep indexes 0 to 3 valid when YL5 has no ';'.
                            string[] jcxzs = { detectinfdata1.YL5, detectinfdata1.YL5, detectinfdata1.YL5, detectinfdata1.YL5 };
                            // Same pattern as style 0: runs of the digits 1 to 9, broken by any 0.
                            Regex rg = new Regex(@"([1-9]+)");
                            // Each match is replaced by what OutPutMatch returns for it.
                            string outText = rg.Replace(detectinfdata1.YL5, new MatchEvaluator(OutPutMatch));
                            // After a split, at least four pieces are needed, since jcxzs[3] is
                            // read for parameterZbzlXZ.
                            if (outText.Contains(";"))
                                jcxzs = outText.Split(';');
                            // The number of '/' entries in the second YL4 segment picks the
                            // parameter set: "a/b/c/d/" has five entries and takes this branch,
                            // "a/b/c/d/e/f" has six and takes the other, which also reads entries
                            // 4 and 5. Both sets go to ReportContourZc.
                            if (detectinfdata1.YL4.Split(';')[1].Split('/').Count() <= 5)
                            {
                                // Error fields have the form "x(y%)". For LENGTHWC "12(0.15%)",
                                // parameterLengthWc gets "12" and parameterLengthAbsWc gets
                                // "0.15"; WIDTHWC and HEIGHTWC work the same. When LB is set, a
                                // non-empty LBWC must contain '(', or reading [1] throws; "3(1.2%)" gives LBABSWC
                                // "3" and LBRELWC "1.2". GCZBZL "50(0.2%);P" gives ZbzlWC "50",
                                // ZbzlAbsWc "0.2" and ZbzlPD "P". Any other GCZBZL must also hold
                                // '(' before '%', or reading [1] throws. A non-empty first error
                                // entry in YL4 must contain '(' as well. Only the kind part of
                                // CLLX is printed, and the plate type comes from HPZL.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata1.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata1.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata1.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata1.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata1.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata1.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata1.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata1.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata1.LENGTH==""?"/":detectinfdata1.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata1.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata1.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata1.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata1.LENGTHPD==""?"/":detectinfdata1.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata1.WIDTH==""?"/":detectinfdata1.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata1.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata1.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata1.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata1.WIDTHPD==""?"/":detectinfdata1.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata1.HEIGHT==""?"/":detectinfdata1.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata1.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata1.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata1.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata1.HEIGHTPD==""?"/": detectinfdata1.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata1.HXLENGTH==""?"/":detectinfdata1.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata1.HXLENGTHBZ==""?"/": detectinfdata1.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata1.LWH&&cllxdata1.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata1.LWH&&cllxdata1.HXLENGTH=="Y"? detectinfdata1.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata1.HXWIDTH==""?"/":detectinfdata1.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata1.HXWIDTHBZ==""?"/": detectinfdata1.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata1.LWH&&cllxdata1.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata1.LWH&&cllxdata1.HXWIDTH=="Y"? detectinfdata1.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata1.HXHEIGHT==""?"/":detectinfdata1.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata1.HXHEIGHTBZ==""?"/":detectinfdata1.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata1.LWH&&cllxdata1.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata1.LWH&&cllxdata1.HXHEIGHT=="Y"? detectinfdata1.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata1.LB==true?detectinfdata1.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata1.LB==true?detectinfdata1.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata1.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata1.LBPD==""?"/":detectinfdata1.LBPD),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata1.LB==true?detectinfdata1.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata1.LB==true?detectinfdata1.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata1.LB==true&&detectinfdata1.LBWC!=""?detectinfdata1.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差
                        new ReportParameter("parameterLengthWc",detectinfdata1.LENGTHWC.Contains("("  )?detectinfdata1.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata1.WIDTHWC.Contains("(")?detectinfdata1.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata1.HEIGHTWC.Contains("(")?detectinfdata1.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata1.HXLENGTH=="Y"&&detectinfdata1.HXLENGTHWC!=null?detectinfdata1.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata1.HXWIDTH=="Y"&&detectinfdata1.HXWIDTHWC!=null?detectinfdata1.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata1.HXHEIGHT=="Y"&&detectinfdata1.HXHEIGHTWC!=null?detectinfdata1.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata1.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata1.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata1.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata1.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata1.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata1.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[0]),//.轴5结果
                        new ReportParameter("parameterTOTALZJBZ",detectinfdata1.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[0]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata1.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[0]),//.轴6结果

                        new ReportParameter("parameterZJXZ",detectinfdata1.YL4.Split(';')[1].Split('/')[0]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata1.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[0].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata1.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴6误差
                        new ReportParameter("parameterZJ1WC",detectinfdata1.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata1.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata1.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata1.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                       
                        new ReportParameter("parameterZJPD",detectinfdata1.YL4.Split(';')[3]==""?"/":detectinfdata1.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata1.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata1.ZCZBZL==""?"/":detectinfdata1.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata1.QYCZBZL==""?"/":detectinfdata1.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata1.YL8.Contains(";")?detectinfdata1.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata1.YL8.Contains(";")?detectinfdata1.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata1.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata1.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata1.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata1.LENGTHWC.Contains("("  )?detectinfdata1.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata1.WIDTHWC.Contains("(")?detectinfdata1.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata1.HEIGHTWC.Contains("(")?detectinfdata1.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差

                    };


                                // Both branches of this style use ReportContourZc, so that layout
                                // must declare every parameter of either set, including
                                // parameterZs-free names such as parameterTOTALZJ and
                                // parameterZJXZ.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourZc.rdlc";
                                localReport.EnableExternalImages = true;
                                // Set after ReportPath so the names are matched against the chosen
                                // layout.
                                localReport.SetParameters(ps);

                            }
                            else//四轴以上
                            {
                                // For six or more entries in the second segment, ZJ5 reads entry 4
                                // of segment 0 and the TOTALZJ, ZJXZ and TOTALZJ error values read
                                // entry 5 of segments 0, 1 and 2, so each of those segments needs
                                // at least six '/' entries. A non-empty entry 5 of segment 2 must
                                // contain '('; "40(0.3%)" gives the ABSWC "40" and the RELWC
                                // "0.3". The remaining values are built as in the smaller set.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata1.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata1.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata1.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata1.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata1.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata1.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata1.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata1.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata1.LENGTH==""?"/":detectinfdata1.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata1.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata1.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata1.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata1.LENGTHPD==""?"/":detectinfdata1.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata1.WIDTH==""?"/":detectinfdata1.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata1.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata1.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata1.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata1.WIDTHPD==""?"/":detectinfdata1.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata1.HEIGHT==""?"/":detectinfdata1.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata1.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata1.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata1.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata1.HEIGHTPD==""?"/": detectinfdata1.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata1.HXLENGTH==""?"/":detectinfdata1.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata1.HXLENGTHBZ==""?"/": detectinfdata1.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata1.LWH&&cllxdata1.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata1.LWH&&cllxdata1.HXLENGTH=="Y"? detectinfdata1.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata1.HXWIDTH==""?"/":detectinfdata1.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata1.HXWIDTHBZ==""?"/": detectinfdata1.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata1.LWH&&cllxdata1.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata1.LWH&&cllxdata1.HXWIDTH=="Y"? detectinfdata1.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata1.HXHEIGHT==""?"/":detectinfdata1.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata1.HXHEIGHTBZ==""?"/":detectinfdata1.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata1.LWH&&cllxdata1.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata1.LWH&&cllxdata1.HXHEIGHT=="Y"? detectinfdata1.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata1.LB==true?detectinfdata1.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata1.LB==true?detectinfdata1.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata1.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata1.LBPD==""?"/":detectinfdata1.LBPD),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata1.LB==true?detectinfdata1.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata1.LB==true?detectinfdata1.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata1.LB==true&&detectinfdata1.LBWC!=""?detectinfdata1.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差
                        new ReportParameter("parameterLengthWc",detectinfdata1.LENGTHWC.Contains("("  )?detectinfdata1.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata1.WIDTHWC.Contains("(")?detectinfdata1.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata1.HEIGHTWC.Contains("(")?detectinfdata1.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata1.HXLENGTH=="Y"&&detectinfdata1.HXLENGTHWC!=null?detectinfdata1.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata1.HXWIDTH=="Y"&&detectinfdata1.HXWIDTHWC!=null?detectinfdata1.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata1.HXHEIGHT=="Y"&&detectinfdata1.HXHEIGHTWC!=null?detectinfdata1.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata1.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata1.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata1.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata1.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata1.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata1.YL4.Split(';')[0].Split('/')[4]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[4]),//.轴5结果
                          new ReportParameter("parameterTOTALZJBZ",detectinfdata1.YL4.Split(';')[1].Split('/')[5]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[5]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata1.YL4.Split(';')[0].Split('/')[5]==""?"/":detectinfdata1.YL4.Split(';')[0].Split('/')[5]),//.轴6结果
                        new ReportParameter("parameterZJXZ",detectinfdata1.YL4.Split(';')[1].Split('/')[5]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata1.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[5].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata1.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[5].Split('(')[1].Split('%')[0]),//.轴6误差
                        
                        new ReportParameter("parameterZJ1WC",detectinfdata1.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata1.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata1.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata1.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata1.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata1.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                       
                        new ReportParameter("parameterZJPD",detectinfdata1.YL4.Split(';')[3]==""?"/":detectinfdata1.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata1.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata1.ZCZBZL==""?"/":detectinfdata1.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata1.QYCZBZL==""?"/":detectinfdata1.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata1.YL8.Contains(";")?detectinfdata1.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata1.YL8.Contains(";")?detectinfdata1.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata1.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata1.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata1.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata1.LENGTHWC.Contains("("  )?detectinfdata1.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata1.WIDTHWC.Contains("(")?detectinfdata1.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata1.HEIGHTWC.Contains("(")?detectinfdata1.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata1.GCZBZL==";"?"/":detectinfdata1.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差

                    };   


                                // Same layout as the smaller set; only the parameter values
                                // differ.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourZc.rdlc";
                                // External images must be enabled in this branch too, before the
                                // shared rendering tail.
                                localReport.EnableExternalImages = true;
                                // Parameter names are matched against ReportContourZc.
                                localReport.SetParameters(ps);
                            }                               
                        // Shared tail for both branches: no data sources, only parameters.
                        localReport.DataSources.Clear();
                        // Same A4 EMF page setup with 0.25 inch margins as style 0.
                        string deviceInfo =
                               "<DeviceInfo>" +
                               "  <OutputFormat>EMF</OutputFormat>" +
                               "  <PageWidth>8.27in</PageWidth>" +
                               "  <PageHeight>11.69in</PageHeight>" +
                               "  <MarginTop>0.25in</MarginTop>" +
                               "  <MarginLeft>0.25in</MarginLeft>" +
                               "  <MarginRight>0.25in</MarginRight>" +
                               "  <MarginBottom>0.25in</MarginBottom>" +
                               "</DeviceInfo>";
                        // Warnings from Render are received here and not read further.
                        Warning[] warnings;
                        // Fresh empty list before Render calls CreateStream for each page.
                        m_streams = new List<Stream>();
                        // Rendering errors, such as a layout parameter left unset, are thrown from
                        // this call.
                        localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                        // Rewind every page stream so printing reads it from the start.
                        foreach (Stream stream in m_streams)
                            stream.Position = 0;
                        // Reply handling is left to Print, based on respondname.
                        Print(respondname, respondid);
                        }
                }
                else if(backdata.ReportStyle==4)
                {
                        // Style 4 starts like styles 0 and 1: record by clid, kind settings by the
                        // part of CLLX after the first '_', image directories by LSH.
                        SYS_MODEL.recordModel detectinfdata2 = vcmlogin.getCarInfatDetectListByCLID(clid);
                        // A CLLX without '_' throws here, before the miss is checked.
                        string carkind2 = detectinfdata2.CLLX.Split('_')[1];
                        // Only the rear-overhang flags of cllxdata2 are used in this style.
                        SYS_MODEL.cllxModel cllxdata2 = vcmlogin.getCllxContentByName(carkind2);
                        SYS_MODEL.IMAGEModel imageinfdata2 = vcmlogin.getImageDirByLSH(detectinfdata2.LSH);
                        // A miss gets status -1 and nothing is rendered.
                        if (detectinfdata2.CLID == "-2")
                        {
                            ini.cDll.SendMess(2, respondname + ";" + respondid + ";-1;没有找到检测数据;");
                        }
                        else
                        {
                            // The image, laser and limit steps up to the regex are the same as in
                            // style 1.
                            LocalReport localReport = new LocalReport();
                            string frontdir = "";
                            string backdir = "";
                            //图片不存在加载本地图片
                            string laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            string laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            // Empty unless LWH is set; an empty matchpath prevents the redraw.
                            string matchpath = "";
                            //车辆外廓尺寸超标显示
                            if (detectinfdata2.LWH)
                            {
                                // With LWH set, an empty YL3 makes Remove throw.
                                matchpath = Application.StartupPath + detectinfdata2.YL3.Remove(0, 1);
                            }
                            string jcywc = "";
                            // Printed as parameterCXXZ; stays empty unless both checks below pass.
                            string jczbz = "";
                            if (detectinfdata2.LENGTHBZ.Contains(";"))
                            {
                                // Reads the text after ';' of WIDTHBZ and HEIGHTBZ too, so both
                                // need a ';'.
                                if (backdata.Gb1589 == "Y")
                                    jczbz = "(外廓尺寸的最大限值:长度：" + detectinfdata2.LENGTHBZ.Split(';')[1] + "/宽度：" + detectinfdata2.WIDTHBZ.Split(';')[1] + "/高度：" + detectinfdata2.HEIGHTBZ.Split(';')[1] + ")";
                                else
                                    jczbz = "";
                            }
                            // jcywc, printed as parameterZJ, stays empty for an empty or null YL4.
                            if (detectinfdata2.YL4 != "" && detectinfdata2.YL4 != null)
                            {
                                // First ';' segment of YL4 split at '/'.
                                string[] hbzs = detectinfdata2.YL4.Split(';')[0].Split('/');

                                for (int i = 0; i < hbzs.Count(); i++)
                                {
                                    // Empty entries are left out, so "3200//1350" prints as
                                    // "3200/1350".
                                    if (hbzs[i] != "")
                                        jcywc = jcywc + hbzs[i] + "/";
                                }
                                // Drops the '/' left after the last joined entry.
                                if (jcywc.Length > 0)
                                    jcywc = jcywc.Remove(jcywc.Length - 1);
                            }
                            // No front directory: both front images fall back.
                            if (imageinfdata2.IMAGEFRONTDIR != "")
                            {
                                // Existence is checked without the stored path's first character.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(0, 1)))
                                {
                                    frontdir = @"file:///" + Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(0, 1);
                                }
                                else
                                {
                                    // Stored photo missing: fallback picture.
                                    frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                                // Laser file name is the photo name minus its last four characters
                                // plus "Laser.jpg".
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(imageinfdata2.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata2.IMAGEFRONTDIR.Remove(imageinfdata2.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserfrontimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else
                                {
                                    // A later redraw can still replace this fallback.
                                    laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No front directory stored, so both front images fall back.
                                frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Back block with the optional redraw, as in the other styles.
                            if (imageinfdata2.IMAGEBACKDIR != "")
                            {
                                // Same path form as the front photo check.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(0, 1)))
                                {
                                    // Existing back photo as a file URI.
                                    backdir = @"file:///" + Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(0, 1);

                                }
                                else
                                {
                                    // Missing back photo: fallback picture.
                                    backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }

                                // Back laser file name derived from the back photo name.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(imageinfdata2.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata2.IMAGEBACKDIR.Remove(imageinfdata2.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserbackimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else if (matchpath != "" && detectinfdata2.LWH)
                                {
                                    // Whole-number texts are required; int.Parse throws on empty
                                    // or decimal values and aborts the print.
                                    vehicleLength = int.Parse(detectinfdata2.LENGTH);
                                    vehicleheight = int.Parse(detectinfdata2.HEIGHT);


                                    // Only a true result from init_data writes and uses the
                                    // redrawn images.
                                    if (printcontrol.init_data(matchpath))
                                    {
                                        // Fixed file names, overwritten by every redraw.
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);
                                        // Both laser parameters come from the redraw, replacing
                                        // any front laser file found earlier.
                                        laserfrontimage = @"file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                                        laserbackimage = @"file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                }
                                else
                                {
                                    // No laser file and no redraw: back laser image falls back.
                                    laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No back directory: both back images fall back without a redraw.
                                backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Four copies of YL5 keep indexes 0 to 3 valid when YL5 has no ';'.
                            string[] jcxzs = { detectinfdata2.YL5, detectinfdata2.YL5, detectinfdata2.YL5, detectinfdata2.YL5 };
                            // Same digit-run pattern as styles 0 and 1.
                            Regex rg = new Regex(@"([1-9]+)");
                            // Each run of digits 1 to 9 is replaced by OutPutMatch's result.
                            string outText = rg.Replace(detectinfdata2.YL5, new MatchEvaluator(OutPutMatch));
                            // A split must give at least four pieces, because entries 0 to 3 are
                            // all read on the next lines.
                            if (outText.Contains(";"))
                                jcxzs = outText.Split(';');
                            // Style 4 adds units inside each limit text: every "或" in entries 0 to
                            // 2 gets "mm" in front, so "50或1%" becomes "50mm或1%". Replace changes
                            // every occurrence, not only the first.
                            jcxzs[0] = jcxzs[0].Replace("或", "mm或");
                            // Entry 1 feeds parameterLbXz and gets the same "mm" insertion.
                            jcxzs[1] = jcxzs[1].Replace("或", "mm或");
                            // Entry 2 feeds parameterZJXZ and gets the same "mm" insertion.
                            jcxzs[2] = jcxzs[2].Replace("或", "mm或");
                            // Entry 3 feeds parameterZbzlXZ and gets "kg" instead of "mm".
                            jcxzs[3] = jcxzs[3].Replace("或", "kg或");
                            // Five or fewer '/' entries in the second YL4 segment pick the smaller
                            // set; both sets use ReportContourFst.
                            if (detectinfdata2.YL4.Split(';')[1].Split('/').Count() <= 5)
                            {
                                // Differs from style 1's smaller set in the serial number and
                                // wheel-side error: parameterLsh is "20" followed by the last ten
                                // characters of LSH, so "AB001234567890" prints "201234567890",
                                // and an LSH shorter than ten characters makes Remove throw.
                                // parameterLbWc and parameterLBABSWC also print "/" for an empty
                                // LBWC. The Xz values carry the mm and kg units added above.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", "20"+detectinfdata2.LSH.Remove(0,detectinfdata2.LSH.Length-10)),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata2.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata2.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata2.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata2.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata2.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata2.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata2.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata2.LENGTH==""?"/":detectinfdata2.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata2.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata2.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata2.LENGTHPD==""?"/":detectinfdata2.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata2.WIDTH==""?"/":detectinfdata2.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata2.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata2.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata2.WIDTHPD==""?"/":detectinfdata2.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata2.HEIGHT==""?"/":detectinfdata2.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata2.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata2.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata2.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata2.HEIGHTPD==""?"/": detectinfdata2.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata2.HXLENGTH==""?"/":detectinfdata2.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata2.HXLENGTHBZ==""?"/": detectinfdata2.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? detectinfdata2.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata2.HXWIDTH==""?"/":detectinfdata2.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata2.HXWIDTHBZ==""?"/": detectinfdata2.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? detectinfdata2.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata2.HXHEIGHT==""?"/":detectinfdata2.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata2.HXHEIGHTBZ==""?"/":detectinfdata2.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? detectinfdata2.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata2.LB==true?detectinfdata2.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata2.LB==true?detectinfdata2.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata2.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata2.LBPD==""?"/":detectinfdata2.LBPD),//.侧滑判断LBPD
                         new ReportParameter("parameterLbWc", detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差

                        new ReportParameter("parameterLengthWc",detectinfdata2.LENGTHWC.Contains("("  )?detectinfdata2.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata2.WIDTHWC.Contains("(")?detectinfdata2.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata2.HEIGHTWC.Contains("(")?detectinfdata2.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata2.HXLENGTH=="Y"&&detectinfdata2.HXLENGTHWC!=null?detectinfdata2.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata2.HXWIDTH=="Y"&&detectinfdata2.HXWIDTHWC!=null?detectinfdata2.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata2.HXHEIGHT=="Y"&&detectinfdata2.HXHEIGHTWC!=null?detectinfdata2.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata2.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata2.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata2.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata2.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata2.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata2.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[0]),//.轴5结果
                        new ReportParameter("parameterTOTALZJBZ",detectinfdata2.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[0]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata2.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[0]),//.轴6结果
                        new ReportParameter("parameterZJXZ",detectinfdata2.YL4.Split(';')[1].Split('/')[0]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata2.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[0].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata2.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴6误差


                        
                        new ReportParameter("parameterZJ1WC",detectinfdata2.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata2.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata2.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata2.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                        
                        new ReportParameter("parameterZJPD",detectinfdata2.YL4.Split(';')[3]==""?"/":detectinfdata2.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata2.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata2.ZCZBZL==""?"/":detectinfdata2.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata2.QYCZBZL==""?"/":detectinfdata2.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata2.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata2.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata2.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata2.LENGTHWC.Contains("("  )?detectinfdata2.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata2.WIDTHWC.Contains("(")?detectinfdata2.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata2.HEIGHTWC.Contains("(")?detectinfdata2.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差

                    };


                                // Both branches of this style use ReportContourFst, which must
                                // declare every name either set passes.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourFst.rdlc";
                                localReport.EnableExternalImages = true;
                                // Names are matched against ReportContourFst.
                                localReport.SetParameters(ps);
                            }
                            else//四轴以上
                            {
                                // Six-or-more-entry set for style 4: ZJ5 reads entry 4 of segment
                                // 0 and the TOTALZJ values read entry 5 of segments 0 to 2, so
                                // each needs six '/' entries. It keeps the "20" serial and the
                                // unit texts. Here parameterZJ1WC prints the whole first error
                                // entry, while the smaller set prints only its part between '('
                                // and '%'.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", "20"+detectinfdata2.LSH.Remove(0,detectinfdata2.LSH.Length-10)),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata2.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata2.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata2.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata2.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata2.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata2.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata2.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata2.LENGTH==""?"/":detectinfdata2.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata2.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata2.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata2.LENGTHPD==""?"/":detectinfdata2.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata2.WIDTH==""?"/":detectinfdata2.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata2.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata2.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata2.WIDTHPD==""?"/":detectinfdata2.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata2.HEIGHT==""?"/":detectinfdata2.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata2.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata2.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata2.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata2.HEIGHTPD==""?"/": detectinfdata2.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata2.HXLENGTH==""?"/":detectinfdata2.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata2.HXLENGTHBZ==""?"/": detectinfdata2.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? detectinfdata2.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata2.HXWIDTH==""?"/":detectinfdata2.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata2.HXWIDTHBZ==""?"/": detectinfdata2.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? detectinfdata2.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata2.HXHEIGHT==""?"/":detectinfdata2.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata2.HXHEIGHTBZ==""?"/":detectinfdata2.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? detectinfdata2.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata2.LB==true?detectinfdata2.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata2.LB==true?detectinfdata2.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata2.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata2.LBPD==""?"/":detectinfdata2.LBPD),//.侧滑判断LBPD
                         new ReportParameter("parameterLbWc", detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata2.LB==true&&detectinfdata2.LBWC!=""?detectinfdata2.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差
                        new ReportParameter("parameterLengthWc",detectinfdata2.LENGTHWC.Contains("("  )?detectinfdata2.LENGTHWC.Split('(')[0]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthWc",detectinfdata2.WIDTHWC.Contains("(")?detectinfdata2.WIDTHWC.Split('(')[0]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightWc",detectinfdata2.HEIGHTWC.Contains("(")?detectinfdata2.HEIGHTWC.Split('(')[0]:"/"),//.高绝对误差
                        new ReportParameter("parameterHxLengthWc",cllxdata2.HXLENGTH=="Y"&&detectinfdata2.HXLENGTHWC!=null?detectinfdata2.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata2.HXWIDTH=="Y"&&detectinfdata2.HXWIDTHWC!=null?detectinfdata2.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata2.HXHEIGHT=="Y"&&detectinfdata2.HXHEIGHTWC!=null?detectinfdata2.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata2.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata2.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata2.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata2.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata2.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata2.YL4.Split(';')[0].Split('/')[4]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[4]),//.轴5结果

                          new ReportParameter("parameterTOTALZJBZ",detectinfdata2.YL4.Split(';')[1].Split('/')[5]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[5]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata2.YL4.Split(';')[0].Split('/')[5]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[5]),//.轴6结果
                        new ReportParameter("parameterZJXZ",detectinfdata2.YL4.Split(';')[1].Split('/')[5]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata2.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[5].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata2.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[5].Split('(')[1].Split('%')[0]),//.轴6误差
                        
                        new ReportParameter("parameterZJ1WC",detectinfdata2.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata2.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata2.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata2.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                       
                        new ReportParameter("parameterZJPD",detectinfdata2.YL4.Split(';')[3]==""?"/":detectinfdata2.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata2.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata2.ZCZBZL==""?"/":detectinfdata2.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata2.QYCZBZL==""?"/":detectinfdata2.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata2.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata2.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata2.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata2.LENGTHWC.Contains("("  )?detectinfdata2.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata2.WIDTHWC.Contains("(")?detectinfdata2.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata2.HEIGHTWC.Contains("(")?detectinfdata2.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差

                    };


                                // Same layout as the smaller set.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourFst.rdlc";
                                // External images enabled for this branch before the shared tail.
                                localReport.EnableExternalImages = true;
                                // Names are matched against ReportContourFst.
                                localReport.SetParameters(ps);
                            }
                            // Shared tail: no data sources, only parameters.
                            localReport.DataSources.Clear();
                            // Same A4 EMF page setup as the other styles.
                            string deviceInfo =
                                   "<DeviceInfo>" +
                                   "  <OutputFormat>EMF</OutputFormat>" +
                                   "  <PageWidth>8.27in</PageWidth>" +
                                   "  <PageHeight>11.69in</PageHeight>" +
                                   "  <MarginTop>0.25in</MarginTop>" +
                                   "  <MarginLeft>0.25in</MarginLeft>" +
                                   "  <MarginRight>0.25in</MarginRight>" +
                                   "  <MarginBottom>0.25in</MarginBottom>" +
                                   "</DeviceInfo>";
                            // Warnings are received and not read further.
                            Warning[] warnings;
                            // Fresh empty list right before Render calls CreateStream per page.
                            m_streams = new List<Stream>();
                            // Rendering errors are thrown from this call and skip printing.
                            localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                            // Rewind every page stream so printing starts at its beginning.
                            foreach (Stream stream in m_streams)
                                stream.Position = 0;
                            // Print decides from respondname whether a reply is sent.
                            Print(respondname, respondid);

                        }
                }
                else if(backdata.ReportStyle==2)
                {
                        // Style 2 starts with the same three lookups as the other styles.
                        SYS_MODEL.recordModel detectinfdata2 = vcmlogin.getCarInfatDetectListByCLID(clid);
                        // A CLLX without '_' throws here, before the miss is checked.
                        string carkind2 = detectinfdata2.CLLX.Split('_')[1];
                        // In this style cllxdata2 also supplies LENGTH, WIDTH and HEIGHT flags,
                        // which gate the main dimension errors.
                        SYS_MODEL.cllxModel cllxdata2 = vcmlogin.getCllxContentByName(carkind2);
                        SYS_MODEL.IMAGEModel imageinfdata2 = vcmlogin.getImageDirByLSH(detectinfdata2.LSH);
                        // A miss gets status -1 and nothing is rendered.
                        if (detectinfdata2.CLID == "-2")
                        {
                            ini.cDll.SendMess(2, respondname + ";" + respondid + ";-1;没有找到检测数据;");
                        }
                        else
                        {
                            // Image, laser and limit handling up to jcxzs is the same as in styles
                            // 1 and 4.
                            LocalReport localReport = new LocalReport();
                            string frontdir = "";
                            string backdir = "";
                            //图片不存在加载本地图片
                            string laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            string laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            // Empty unless LWH is set, which rules out the redraw when it is not.
                            string matchpath = "";
                            //车辆外廓尺寸超标显示
                            if (detectinfdata2.LWH)
                            {
                                // With LWH set, an empty YL3 makes Remove throw.
                                matchpath = Application.StartupPath + detectinfdata2.YL3.Remove(0, 1);
                            }
                            string jcywc = "";
                            // Printed as parameterCXXZ; empty unless both checks below pass.
                            string jczbz = "";
                            if (detectinfdata2.LENGTHBZ.Contains(";"))
                            {
                                // WIDTHBZ and HEIGHTBZ must also contain ';', or reading [1]
                                // throws.
                                if (backdata.Gb1589 == "Y")
                                    jczbz = "(外廓尺寸的最大限值:长度：" + detectinfdata2.LENGTHBZ.Split(';')[1] + "/宽度：" + detectinfdata2.WIDTHBZ.Split(';')[1] + "/高度：" + detectinfdata2.HEIGHTBZ.Split(';')[1] + ")";
                                else
                                    jczbz = "";
                            }
                            // jcywc stays empty for an empty or null YL4 and is printed as
                            // parameterZJ.
                            if (detectinfdata2.YL4 != "" && detectinfdata2.YL4 != null)
                            {
                                // First ';' segment of YL4 split at '/'.
                                string[] hbzs = detectinfdata2.YL4.Split(';')[0].Split('/');

                                for (int i = 0; i < hbzs.Count(); i++)
                                {
                                    // Empty entries are skipped when joining.
                                    if (hbzs[i] != "")
                                        jcywc = jcywc + hbzs[i] + "/";
                                }
                                // Removes the '/' left after the last entry.
                                if (jcywc.Length > 0)
                                    jcywc = jcywc.Remove(jcywc.Length - 1);
                            }
                            // No front directory: both front images fall back.
                            if (imageinfdata2.IMAGEFRONTDIR != "")
                            {
                                // Existence is checked without the stored path's first character.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(0, 1)))
                                {
                                    frontdir = @"file:///" + Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(0, 1);
                                }
                                else
                                {
                                    // Stored photo missing: fallback picture.
                                    frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                                // Laser name: photo name minus its last four characters plus
                                // "Laser.jpg".
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEFRONTDIR.Remove(imageinfdata2.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata2.IMAGEFRONTDIR.Remove(imageinfdata2.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserfrontimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else
                                {
                                    // A redraw in the back block can still replace this.
                                    laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No front directory stored, so both front images fall back.
                                frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Back block with the optional redraw.
                            if (imageinfdata2.IMAGEBACKDIR != "")
                            {
                                // Same path form as the front photo check.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(0, 1)))
                                {
                                    // Existing back photo as a file URI.
                                    backdir = @"file:///" + Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(0, 1);

                                }
                                else
                                {
                                    // Missing back photo: fallback picture.
                                    backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }

                                // Back laser name derived from the back photo name.
                                if (File.Exists(Application.StartupPath + imageinfdata2.IMAGEBACKDIR.Remove(imageinfdata2.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata2.IMAGEBACKDIR.Remove(imageinfdata2.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserbackimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else if (matchpath != "" && detectinfdata2.LWH)
                                {
                                    // Whole-number texts are required; int.Parse throws otherwise
                                    // and the print is aborted.
                                    vehicleLength = int.Parse(detectinfdata2.LENGTH);
                                    vehicleheight = int.Parse(detectinfdata2.HEIGHT);

                                    // Only a true result from init_data writes and uses the
                                    // redrawn images.
                                    if (printcontrol.init_data(matchpath))
                                    {
                                        // Fixed file names, overwritten by every redraw.
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);
                                        // Both laser parameters come from the redraw.
                                        laserfrontimage = @"file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                                        laserbackimage = @"file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                }
                                else
                                {
                                    // No laser file and no redraw: back laser image falls back.
                                    laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No back directory: both back images fall back without a redraw.
                                backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Style 2 takes YL5 as stored, without the regex replacement used by
                            // styles 0, 1 and 4; with no ';' all four entries are the whole YL5.
                            string[] jcxzs = { detectinfdata2.YL5, detectinfdata2.YL5, detectinfdata2.YL5, detectinfdata2.YL5 };
                            // A split must give at least four pieces, because jcxzs[3] is read for
                            // parameterZbzlXZ; a null YL5 throws on Contains.
                            if (detectinfdata2.YL5.Contains(";"))
                                jcxzs = detectinfdata2.YL5.Split(';');
                            // Length, width and height errors are printed only when the vehicle
                            // kind flags that dimension with "Y" and the error text is not null.
                            // For a flagged dimension, AbsWc prints "/" unless the text contains
                            // '('. Example: "12(0.15%)" gives Wc "12" and AbsWc
                            // "0.15". YL4 needs four ';' segments, and segments 0 to 2 need at
                            // least four '/' entries. GCZBZL is "error;verdict", with ";" alone
                            // meaning no weight result; any other value needs '(' before '%'.
                            ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata2.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata2.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata2.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata2.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata2.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata2.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata2.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata2.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata2.LENGTH==""?"/":detectinfdata2.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata2.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata2.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata2.LENGTHPD==""?"/":detectinfdata2.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata2.WIDTH==""?"/":detectinfdata2.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata2.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata2.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata2.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata2.WIDTHPD==""?"/":detectinfdata2.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata2.HEIGHT==""?"/":detectinfdata2.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata2.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata2.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata2.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata2.HEIGHTPD==""?"/": detectinfdata2.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata2.HXLENGTH==""?"/":detectinfdata2.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata2.HXLENGTHBZ==""?"/": detectinfdata2.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata2.LWH&&cllxdata2.HXLENGTH=="Y"? detectinfdata2.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata2.HXWIDTH==""?"/":detectinfdata2.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata2.HXWIDTHBZ==""?"/": detectinfdata2.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata2.LWH&&cllxdata2.HXWIDTH=="Y"? detectinfdata2.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata2.HXHEIGHT==""?"/":detectinfdata2.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata2.HXHEIGHTBZ==""?"/":detectinfdata2.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata2.LWH&&cllxdata2.HXHEIGHT=="Y"? detectinfdata2.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata2.LB==true?detectinfdata2.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata2.LB==true?detectinfdata2.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata2.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata2.LB==true?detectinfdata2.LBPD:"/"),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata2.LB==true?detectinfdata2.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLengthWc",cllxdata2.LENGTH=="Y"&&detectinfdata2.LENGTHWC!=null?detectinfdata2.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",cllxdata2.WIDTH=="Y"&&detectinfdata2.WIDTHWC!=null?detectinfdata2.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",cllxdata2.HEIGHT=="Y"&&detectinfdata2.HEIGHTWC!=null?detectinfdata2.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata2.HXLENGTH=="Y"&&detectinfdata2.HXLENGTHWC!=null?detectinfdata2.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata2.HXWIDTH=="Y"&&detectinfdata2.HXWIDTHWC!=null?detectinfdata2.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata2.HXHEIGHT=="Y"&&detectinfdata2.HXHEIGHTWC!=null?detectinfdata2.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata2.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZJ1",detectinfdata2.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata2.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata2.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata2.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ1WC",detectinfdata2.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata2.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata2.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata2.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata2.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata2.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                        new ReportParameter("parameterZJPD",detectinfdata2.YL4.Split(';')[3]==""?"/":detectinfdata2.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZJ5",""),//.轴5结果
                        new ReportParameter("parameterZbzlXZ", jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata2.ZCZBZL==""?"/":detectinfdata2.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata2.QYCZBZL==""?"/":detectinfdata2.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata2.YL8.Contains(";")?detectinfdata2.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata2.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata2.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata2.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",cllxdata2.LENGTH=="Y"&&detectinfdata2.LENGTHWC!=null&&detectinfdata2.LENGTHWC.Contains("(")?detectinfdata2.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",cllxdata2.WIDTH=="Y"&&detectinfdata2.WIDTHWC!=null&&detectinfdata2.WIDTHWC.Contains("(")?detectinfdata2.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",cllxdata2.HEIGHT=="Y"&&detectinfdata2.HEIGHTWC!=null&&detectinfdata2.HEIGHTWC.Contains("(")?detectinfdata2.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata2.GCZBZL==";"?"/":detectinfdata2.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差

                    };
                            // The layout is loaded from the install folder, like the other styles.
                            localReport.ReportPath = Application.StartupPath + "\\ReportContourGz.rdlc";
                            // Style 2 has a single parameter set, so the layout, external images
                            // and parameters are set once.
                            localReport.EnableExternalImages = true;
                            // Names are matched against ReportContourGz, which must declare every
                            // one of them.
                            localReport.SetParameters(ps);
                            // No data sources: every value comes from parameters.
                            localReport.DataSources.Clear();
                            // Same A4 EMF page setup as the other styles.
                            string deviceInfo =
                                   "<DeviceInfo>" +
                                   "  <OutputFormat>EMF</OutputFormat>" +
                                   "  <PageWidth>8.27in</PageWidth>" +
                                   "  <PageHeight>11.69in</PageHeight>" +
                                   "  <MarginTop>0.25in</MarginTop>" +
                                   "  <MarginLeft>0.25in</MarginLeft>" +
                                   "  <MarginRight>0.25in</MarginRight>" +
                                   "  <MarginBottom>0.25in</MarginBottom>" +
                                   "</DeviceInfo>";
                            // Warnings are received and not read further.
                            Warning[] warnings;
                            // Fresh empty list right before Render calls CreateStream per page.
                            m_streams = new List<Stream>();
                            // Rendering errors are thrown from here and nothing is printed.
                            localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                            // Rewind each page stream for printing.
                            foreach (Stream stream in m_streams)
                                stream.Position = 0;
                            // Reply handling is left to Print, based on respondname.
                            Print(respondname, respondid);

                        }
                }
                else if(backdata.ReportStyle==3)
                {
                        // Style 3 starts with the same three lookups as the other styles.
                        SYS_MODEL.recordModel detectinfdata3 = vcmlogin.getCarInfatDetectListByCLID(clid);
                        // A CLLX without '_' throws here, before the miss is checked.
                        string carkind3 = detectinfdata3.CLLX.Split('_')[1];
                        // Only the rear-overhang flags are used from cllxdata3.
                        SYS_MODEL.cllxModel cllxdata3 = vcmlogin.getCllxContentByName(carkind3);
                        SYS_MODEL.IMAGEModel imageinfdata3 = vcmlogin.getImageDirByLSH(detectinfdata3.LSH);
                        // A miss gets status -1 and nothing is rendered.
                        if (detectinfdata3.CLID == "-2")
                        {
                            ini.cDll.SendMess(2, respondname + ";" + respondid + ";-1;没有找到检测数据;");
                        }
                        else
                        {
                            // Image, laser and limit handling matches the other styles; style 3
                            // adds the zs count.
                            LocalReport localReport = new LocalReport();
                            string frontdir = "";
                            string backdir = "";
                            //图片不存在加载本地图片
                            string laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            string laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            // Empty unless LWH is set, which rules out the redraw when it is not.
                            string matchpath = "";
                            //车辆外廓尺寸超标显示
                            if (detectinfdata3.LWH)
                            {
                                // With LWH set, an empty YL3 makes Remove throw.
                                matchpath = Application.StartupPath + detectinfdata3.YL3.Remove(0, 1);
                            }
                            string jcywc = "";
                            // Printed as parameterCXXZ; empty unless both checks below pass.
                            string jczbz = "";
                            if (detectinfdata3.LENGTHBZ.Contains(";"))
                            {
                                // WIDTHBZ and HEIGHTBZ must also contain ';', or reading [1]
                                // throws.
                                if (backdata.Gb1589 == "Y")
                                    jczbz = "(外廓尺寸的最大限值:长度：" + detectinfdata3.LENGTHBZ.Split(';')[1] + "/宽度：" + detectinfdata3.WIDTHBZ.Split(';')[1] + "/高度：" + detectinfdata3.HEIGHTBZ.Split(';')[1] + ")";
                                else
                                    jczbz = "";
                            }
                            // zs starts at 1 and gains one for each non-empty entry counted below;
                            // it is printed as parameterZs, and stays 1 for an empty or null YL4.
                            int zs = 1;//总轴数
                            if (detectinfdata3.YL4 != "" && detectinfdata3.YL4 != null)
                            {
                                // First ';' segment of YL4 split at '/'.
                                string[] hbzs = detectinfdata3.YL4.Split(';')[0].Split('/');

                                // The loop stops before the last entry, which is left out of both
                                // jcywc and zs. For "3200/1350/" the entries are "3200", "1350"
                                // and ""; the loop looks at the first two, giving jcywc
                                // "3200/1350" and zs 3.
                                for (int i = 0; i < hbzs.Count() - 1; i++)
                                {
                                    // Empty entries are neither joined nor counted.
                                    if (hbzs[i] != "")
                                    {
                                        // Each counted entry is joined with a trailing '/' and
                                        // raises zs by one.
                                        jcywc = jcywc + hbzs[i] + "/";
                                        zs++;
                                    }
                                }

                                // Removes the '/' left after the last joined entry.
                                if (jcywc.Length > 0)
                                    jcywc = jcywc.Remove(jcywc.Length - 1);
                            }
                            // No front directory: both front images fall back.
                            if (imageinfdata3.IMAGEFRONTDIR != "")
                            {
                                // Existence is checked without the stored path's first character.
                                if (File.Exists(Application.StartupPath + imageinfdata3.IMAGEFRONTDIR.Remove(0, 1)))
                                {
                                    frontdir = @"file:///" + Application.StartupPath + imageinfdata3.IMAGEFRONTDIR.Remove(0, 1);
                                }
                                else
                                {
                                    // Stored photo missing: fallback picture.
                                    frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                                // Laser name: photo name minus its last four characters plus
                                // "Laser.jpg".
                                if (File.Exists(Application.StartupPath + imageinfdata3.IMAGEFRONTDIR.Remove(imageinfdata3.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata3.IMAGEFRONTDIR.Remove(imageinfdata3.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserfrontimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else
                                {
                                    // A redraw in the back block can still replace this.
                                    laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No front directory stored, so both front images fall back.
                                frontdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserfrontimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Back block with the optional redraw.
                            if (imageinfdata3.IMAGEBACKDIR != "")
                            {
                                // Same path form as the front photo check.
                                if (File.Exists(Application.StartupPath + imageinfdata3.IMAGEBACKDIR.Remove(0, 1)))
                                {
                                    // Existing back photo as a file URI.
                                    backdir = @"file:///" + Application.StartupPath + imageinfdata3.IMAGEBACKDIR.Remove(0, 1);

                                }
                                else
                                {
                                    // Missing back photo: fallback picture.
                                    backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }

                                // Back laser name derived from the back photo name.
                                if (File.Exists(Application.StartupPath + imageinfdata3.IMAGEBACKDIR.Remove(imageinfdata3.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string s = imageinfdata3.IMAGEBACKDIR.Remove(imageinfdata3.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                    // Leading character stripped after the suffix is added.
                                    laserbackimage = @"file:///" + Application.StartupPath + s.Remove(0, 1);
                                }
                                else if (matchpath != "" && detectinfdata3.LWH)
                                {
                                    // Whole-number texts are required; int.Parse throws otherwise
                                    // and the print is aborted.
                                    vehicleLength = int.Parse(detectinfdata3.LENGTH);
                                    vehicleheight = int.Parse(detectinfdata3.HEIGHT);


                                    // Only a true result from init_data writes and uses the
                                    // redrawn images.
                                    if (printcontrol.init_data(matchpath))
                                    {
                                        // Fixed file names, overwritten by every redraw.
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1, IntPtr.Zero);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2, IntPtr.Zero);
                                        // Both laser parameters come from the redraw.
                                        laserfrontimage = @"file:///" + Application.StartupPath + "\\picture\\laserFront.jpg";
                                        laserbackimage = @"file:///" + Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                }
                                else
                                {
                                    // No laser file and no redraw: back laser image falls back.
                                    laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                }
                            }
                            else
                            {
                                // No back directory: both back images fall back without a redraw.
                                backdir = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                laserbackimage = @"file:///" + Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            // Like style 2, YL5 is used as stored, without the regex step; with no
                            // ';' all four entries are the whole YL5.
                            string[] jcxzs = { detectinfdata3.YL5, detectinfdata3.YL5, detectinfdata3.YL5, detectinfdata3.YL5 };
                            // A split must give at least four pieces for the jcxzs[3] read.
                            if (detectinfdata3.YL5.Contains(";"))
                                jcxzs = detectinfdata3.YL5.Split(';');
                            // Five or fewer '/' entries in the second YL4 segment pick this set,
                            // for example "a/b/c/d/"; six or more, such as "a/b/c/d/e/f", pick the
                            // other. Both use ReportContourLps.
                            if (detectinfdata3.YL4.Split(';')[1].Split('/').Count() <= 5)
                            {
                                // parameterZs prints "/" when the first spacing entry is empty,
                                // otherwise zs. When LB is set, a non-empty LBWC must contain '('; "3(1.2%)"
                                // gives "3" and "1.2". Error fields follow "x(y%)": "12(0.15%)"
                                // gives Wc "12" and AbsWc "0.15". GCZBZL is "error;verdict" with
                                // ";" meaning no result; otherwise it needs '(' before '%'. A
                                // non-empty first error entry in YL4 must contain '('.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata3.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata3.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata3.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata3.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata3.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata3.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata3.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata3.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata3.LENGTH==""?"/":detectinfdata3.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata3.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata3.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata3.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata3.LENGTHPD==""?"/":detectinfdata3.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata3.WIDTH==""?"/":detectinfdata3.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata3.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata3.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata3.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata3.WIDTHPD==""?"/":detectinfdata3.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata3.HEIGHT==""?"/":detectinfdata3.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata3.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata3.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata3.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata3.HEIGHTPD==""?"/": detectinfdata3.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata3.HXLENGTH==""?"/":detectinfdata3.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata3.HXLENGTHBZ==""?"/": detectinfdata3.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata3.LWH&&cllxdata3.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata3.LWH&&cllxdata3.HXLENGTH=="Y"? detectinfdata3.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata3.HXWIDTH==""?"/":detectinfdata3.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata3.HXWIDTHBZ==""?"/": detectinfdata3.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata3.LWH&&cllxdata3.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata3.LWH&&cllxdata3.HXWIDTH=="Y"? detectinfdata3.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata3.HXHEIGHT==""?"/":detectinfdata3.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata3.HXHEIGHTBZ==""?"/":detectinfdata3.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata3.LWH&&cllxdata3.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata3.LWH&&cllxdata3.HXHEIGHT=="Y"? detectinfdata3.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata3.LB==true?detectinfdata3.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata3.LB==true?detectinfdata3.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata3.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata3.LBPD==""?"/":detectinfdata3.LBPD),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata3.LB==true?detectinfdata3.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata3.LB==true?detectinfdata3.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata3.LB==true&&detectinfdata3.LBWC!=""?detectinfdata3.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差
                        new ReportParameter("parameterLengthWc",detectinfdata3.LENGTHWC.Contains("("  )?detectinfdata3.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata3.WIDTHWC.Contains("(")?detectinfdata3.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata3.HEIGHTWC.Contains("(")?detectinfdata3.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata3.HXLENGTH=="Y"&&detectinfdata3.HXLENGTHWC!=null?detectinfdata3.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata3.HXWIDTH=="Y"&&detectinfdata3.HXWIDTHWC!=null?detectinfdata3.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata3.HXHEIGHT=="Y"&&detectinfdata3.HXHEIGHTWC!=null?detectinfdata3.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata3.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZs",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":zs.ToString()),//轴数
                        new ReportParameter("parameterZJ1",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata3.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata3.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata3.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[0]),//.轴5结果
                          new ReportParameter("parameterTOTALZJBZ",detectinfdata3.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[0]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[0]),//.轴6结果
                        new ReportParameter("parameterZJXZ",detectinfdata3.YL4.Split(';')[1].Split('/')[0]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata3.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[0].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata3.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴6误差
                        new ReportParameter("parameterZJ1WC",detectinfdata3.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[0].Split('(')[1].Split('%')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata3.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata3.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata3.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                        new ReportParameter("parameterZJPD",detectinfdata3.YL4.Split(';')[3]==""?"/":detectinfdata3.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata3.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata3.ZCZBZL==""?"/":detectinfdata3.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata3.QYCZBZL==""?"/":detectinfdata3.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata3.YL8.Contains(";")?detectinfdata3.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata3.YL8.Contains(";")?detectinfdata3.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata3.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata3.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata3.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata3.LENGTHWC.Contains("("  )?detectinfdata3.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata3.WIDTHWC.Contains("(")?detectinfdata3.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata3.HEIGHTWC.Contains("(")?detectinfdata3.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差
                    };

                                // Both branches of this style use ReportContourLps, which must
                                // declare parameterZs and every other name either set passes.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourLps.rdlc";
                                localReport.EnableExternalImages = true;
                                // Names are matched against ReportContourLps.
                                localReport.SetParameters(ps);

                            }
                            else//四轴以上
                            {
                                // Six-or-more-entry set for style 3, with the same parameterZs as
                                // the smaller one. ZJ5 reads entry 4 of segment 0 and the TOTALZJ
                                // values read entry 5 of segments 0 to 2, so each needs six '/'
                                // entries, and a non-empty entry 5 of segment 2 must contain '('.
                                // parameterZJ1WC prints the whole first error entry here.
                                ReportParameter[] ps = new ReportParameter[] {
                        new ReportParameter("parameterStationName", stationinfdata.StationName),//1检测站名称
                        new ReportParameter("parameterLsh", detectinfdata3.LSH),  //2.流水号
                        new ReportParameter("parameterJcrq",detectinfdata3.JCSJ.ToString("yyyy年MM月dd日 HH:mm:ss")),//3.检测日期
                        new ReportParameter("parameterClhp", detectinfdata3.CLHP),//4.车辆号牌
                        new ReportParameter("parameterHpzl", detectinfdata3.HPZL),//.号牌种类
                        new ReportParameter("parameterVID", detectinfdata3.VIN),//.vin码
                        new ReportParameter("parameterCZ", detectinfdata3.CZ),//.厂牌
                        new ReportParameter("parameterClxh", detectinfdata3.CPYS),//.车型
                        new ReportParameter("parameterCllx", detectinfdata3.CLLX.Split('_')[1]),//7.车辆类型
                        new ReportParameter("parameterSbxh", stationinfdata.EquipName),//8.设备型号
                        new ReportParameter("parameterSbbh", stationinfdata.EquipNumber),//9.设备编号
                        new ReportParameter("parameterSbzzc", stationinfdata.EquipManu),//10.设备制造厂
                        new ReportParameter("parameterLength",detectinfdata3.LENGTH==""?"/":detectinfdata3.LENGTH),//长度 
                        new ReportParameter("parameterLengthBz", detectinfdata3.LENGTHBZ.Split(';')[0]==""?"/":detectinfdata3.LENGTHBZ.Split(';')[0]),//.车辆长度标准值
                        new ReportParameter("parameterLengthXz", detectinfdata3.LWH?jcxzs[0]:"/"),//.车辆长度校正值，
                        new ReportParameter("parameterLengthPd", detectinfdata3.LENGTHPD==""?"/":detectinfdata3.LENGTHPD),//.车辆长度是否合格
                        new ReportParameter("parameterWidth", detectinfdata3.WIDTH==""?"/":detectinfdata3.WIDTH),//.宽度
                        new ReportParameter("parameterWidthBz", detectinfdata3.WIDTHBZ.Split(';')[0]==""?"/":detectinfdata3.WIDTHBZ.Split(';')[0]),//.宽度标准
                        new ReportParameter("parameterWidthXz", detectinfdata3.LWH?jcxzs[0]:"/"),//.宽度校正
                        new ReportParameter("parameterWidthPd", detectinfdata3.WIDTHPD==""?"/":detectinfdata3.WIDTHPD),//.宽度是否合格
                        new ReportParameter("parameterHeight", detectinfdata3.HEIGHT==""?"/":detectinfdata3.HEIGHT),//.高度/车辆比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterHeightBz", detectinfdata3.HEIGHTBZ.Split(';')[0]==""?"/":detectinfdata3.HEIGHTBZ.Split(';')[0]),//.高度标准值
                        new ReportParameter("parameterHeightXz", detectinfdata3.LWH?jcxzs[0]:"/" ),//.高度校正
                        new ReportParameter("parameterHeightPd",detectinfdata3.HEIGHTPD==""?"/": detectinfdata3.HEIGHTPD),//.高度判断
                        new ReportParameter("parameterHxLength", detectinfdata3.HXLENGTH==""?"/":detectinfdata3.HXLENGTH),//.后悬长度
                        new ReportParameter("parameterHxLengthBz",detectinfdata3.HXLENGTHBZ==""?"/": detectinfdata3.HXLENGTHBZ),//.后悬长度标准值
                        new ReportParameter("parameterHxLengthXz", detectinfdata3.LWH&&cllxdata3.HXLENGTH=="Y"? jcxzs[0]:"/"),//.后悬长度校正值
                        new ReportParameter("parameterHxLengthPd", detectinfdata3.LWH&&cllxdata3.HXLENGTH=="Y"? detectinfdata3.HXLENGTHPD:"/"),//.后悬长度判断
                        new ReportParameter("parameterHxWidth", detectinfdata3.HXWIDTH==""?"/":detectinfdata3.HXWIDTH),//.后悬宽度
                        new ReportParameter("parameterHxWidthBz",detectinfdata3.HXWIDTHBZ==""?"/": detectinfdata3.HXWIDTHBZ ),//.后悬宽度标准值
                        new ReportParameter("parameterHxWidthXz",detectinfdata3.LWH&&cllxdata3.HXWIDTH=="Y"? jcxzs[0]:"/" ),//.后悬宽度校正值
                        new ReportParameter("parameterHxWidthPd",detectinfdata3.LWH&&cllxdata3.HXWIDTH=="Y"? detectinfdata3.HXWIDTHPD:"/"),//.后悬宽度判断
                        new ReportParameter("parameterHxHeight", detectinfdata3.HXHEIGHT==""?"/":detectinfdata3.HXHEIGHT),//.后悬高度
                        new ReportParameter("parameterHxHeightBz", detectinfdata3.HXHEIGHTBZ==""?"/":detectinfdata3.HXHEIGHTBZ),//.后悬高度标准值
                        new ReportParameter("parameterHxHeightXz",detectinfdata3.LWH&&cllxdata3.HXHEIGHT=="Y"? jcxzs[0]:"/" ),//.后悬高度校正
                        new ReportParameter("parameterHxHeightPd", detectinfdata3.LWH&&cllxdata3.HXHEIGHT=="Y"? detectinfdata3.HXHEIGHTPD:"/"),//.后悬高度判断
                        new ReportParameter("parameterLb",  detectinfdata3.LB==true?detectinfdata3.LBLEFT:"/"),//.轮边(右)LB
                        new ReportParameter("parameterLbBz", detectinfdata3.LB==true?detectinfdata3.LBBZ:"/"),//.侧滑标准LBBZ
                        new ReportParameter("parameterLbXz", detectinfdata3.LB==true?jcxzs[1]:"/" ),//.侧滑校正
                        new ReportParameter("parameterLbPd", detectinfdata3.LBPD==""?"/":detectinfdata3.LBPD),//.侧滑判断LBPD
                        new ReportParameter("parameterLbWc", detectinfdata3.LB==true?detectinfdata3.LBWC:"/"),//.轮偏差LBWC
                        new ReportParameter("parameterLBABSWC",detectinfdata3.LB==true?detectinfdata3.LBWC.Split('(')[0]:"/"),//.轮边绝对误差
                        new ReportParameter("parameterLBRELWC",detectinfdata3.LB==true&&detectinfdata3.LBWC!=""?detectinfdata3.LBWC.Split('(')[1].Split('%')[0]:"/"),//.轮边相对误差
                        new ReportParameter("parameterLengthWc",detectinfdata3.LENGTHWC.Contains("("  )?detectinfdata3.LENGTHWC.Split('(')[0]:"/"),//.长误差
                        new ReportParameter("parameterWidthWc",detectinfdata3.WIDTHWC.Contains("(")?detectinfdata3.WIDTHWC.Split('(')[0]:"/"),//.宽误差
                        new ReportParameter("parameterHeightWc",detectinfdata3.HEIGHTWC.Contains("(")?detectinfdata3.HEIGHTWC.Split('(')[0]:"/"),//.高误差
                        new ReportParameter("parameterHxLengthWc",cllxdata3.HXLENGTH=="Y"&&detectinfdata3.HXLENGTHWC!=null?detectinfdata3.HXLENGTHWC:"/"),//.后悬长误差
                        new ReportParameter("parameterHxWidthWc",cllxdata3.HXWIDTH=="Y"&&detectinfdata3.HXWIDTHWC!=null?detectinfdata3.HXWIDTHWC:"/"), //.后悬宽误差
                        new ReportParameter("parameterHxHeightWc", cllxdata3.HXHEIGHT=="Y"&&detectinfdata3.HXHEIGHTWC!=null?detectinfdata3.HXHEIGHTWC:"/"),//.后悬高误差
                        new ReportParameter("parameterZhpd",detectinfdata3.PDJG=="合格"?"通过":"未通过"),//.整体判断合格放心，--------------
                        new ReportParameter("parameterZs",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":zs.ToString()),//轴数
                        new ReportParameter("parameterZJ1",detectinfdata3.YL4.Split(';')[0].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[0]),//.轴1结果
                        new ReportParameter("parameterZJ2",detectinfdata3.YL4.Split(';')[0].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[1]),//.轴2结果
                        new ReportParameter("parameterZJ3",detectinfdata3.YL4.Split(';')[0].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[2]),//.轴3结果
                        new ReportParameter("parameterZJ4",detectinfdata3.YL4.Split(';')[0].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[3]),//.轴4结果
                        new ReportParameter("parameterZJ5",detectinfdata3.YL4.Split(';')[0].Split('/')[4]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[4]),//.轴5结果
                         new ReportParameter("parameterTOTALZJBZ",detectinfdata3.YL4.Split(';')[1].Split('/')[5]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[5]),//.轴6基准标准值
                        new ReportParameter("parameterTOTALZJ",detectinfdata3.YL4.Split(';')[0].Split('/')[5]==""?"/":detectinfdata3.YL4.Split(';')[0].Split('/')[5]),//.轴6结果
                        new ReportParameter("parameterZJXZ",detectinfdata3.YL4.Split(';')[1].Split('/')[5]==""?"/":jcxzs[2]),//.双胎轴重校正值
                        new ReportParameter("parameterTOTALZJABSWC",detectinfdata3.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[5].Split('(')[0]),//.轴6误差
                        new ReportParameter("parameterTOTALZJRELWC",detectinfdata3.YL4.Split(';')[2].Split('/')[5]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[5].Split('(')[1].Split('%')[0]),//.轴6误差
                        
                        new ReportParameter("parameterZJ1WC",detectinfdata3.YL4.Split(';')[2].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[0]),//.轴1误差
                        new ReportParameter("parameterZJ2WC",detectinfdata3.YL4.Split(';')[2].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[1]),//.轴2误差
                        new ReportParameter("parameterZJ3WC",detectinfdata3.YL4.Split(';')[2].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[2]),//.轴3误差
                        new ReportParameter("parameterZJ4WC",detectinfdata3.YL4.Split(';')[2].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[2].Split('/')[3]),//.轴4误差
                        new ReportParameter("parameterZJ1BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[0]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[0]),//.轴1基准标准值
                        new ReportParameter("parameterZJ2BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[1]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[1]),//.轴2基准标准值
                        new ReportParameter("parameterZJ3BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[2]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[2]),//.轴3基准标准值
                        new ReportParameter("parameterZJ4BZ",detectinfdata3.YL4.Split(';')[1].Split('/')[3]==""?"/":detectinfdata3.YL4.Split(';')[1].Split('/')[3]),//.轴4基准标准值
                       
                        new ReportParameter("parameterZJPD",detectinfdata3.YL4.Split(';')[3]==""?"/":detectinfdata3.YL4.Split(';')[3]),//.检测结果
                        new ReportParameter("parameterZbzlXZ", detectinfdata3.ZCZBZL==""?"/":jcxzs[3]),//.轮重执法值校正值
                        new ReportParameter("parameterZbzl", detectinfdata3.ZCZBZL==""?"/":detectinfdata3.ZCZBZL),//.总重比对数据，与记录表标周质量字段相同
                        new ReportParameter("parameterZbzlBZ", detectinfdata3.QYCZBZL==""?"/":detectinfdata3.QYCZBZL),//.总重标准值
                        new ReportParameter("parameterZbzlWC",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[0].Split('(')[0]),//.总重误差
                        new ReportParameter("parameterZbzlPD",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[1]),//.总重判断
                        new ReportParameter("parameterQycZbzl",""),//.前悬长
                        new ReportParameter("parameterGcZbzl",""),//.后悬长
                        new ReportParameter("parameterJsy",detectinfdata3.YL8.Contains(";")?detectinfdata3.YL8.Split(';')[1]:""),//.检测员
                        new ReportParameter("parameterCzy",detectinfdata3.YL8.Contains(";")?detectinfdata3.YL8.Split(';')[0]:""),//.操作员
                        new ReportParameter("parameterJczdz",stationinfdata.StationAdd),//.地址
                        new ReportParameter("parameterLxdh",stationinfdata.StationTel),//.联系电话
                        new ReportParameter("parameterCXXZ",jczbz),//.超限限制
                        new ReportParameter("parameterLaserFront", laserfrontimage),//.激光图1
                        new ReportParameter("parameterLaserTop", laserbackimage),//.激光图2
                        new ReportParameter("parameterImageFront",frontdir),//.车头图
                        new ReportParameter("parameterImageBack",  backdir   ),//.车尾图
                        new ReportParameter("parameterJCCS",detectinfdata3.JCCS),//检测参数
                        new ReportParameter("parameterPPXH",detectinfdata3.Ppxh),//品牌型号
                        new ReportParameter("parameterZJ", jcywc),//轴距
                        new ReportParameter("parameterFDJHM",detectinfdata3.Fdjhm),//品牌型号
                        new ReportParameter("parameterLengthAbsWc",detectinfdata3.LENGTHWC.Contains("("  )?detectinfdata3.LENGTHWC.Split('%')[0].Split('(')[1]:"/"),//.长绝对误差
                        new ReportParameter("parameterWidthAbsWc",detectinfdata3.WIDTHWC.Contains("(")?detectinfdata3.WIDTHWC.Split('%')[0].Split('(')[1]:"/"),//.宽 绝对误差
                        new ReportParameter("parameterHeightAbsWc",detectinfdata3.HEIGHTWC.Contains("(")?detectinfdata3.HEIGHTWC.Split('%')[0].Split('(')[1]:"/"),//.高绝对误差
                        new ReportParameter("parameterZbzlAbsWc",detectinfdata3.GCZBZL==";"?"/":detectinfdata3.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])//.总绝对误差
                    };   
                                // Same layout as the smaller set.
                                localReport.ReportPath = Application.StartupPath + "\\ReportContourLps.rdlc";
                                // External images enabled before the shared tail.
                                localReport.EnableExternalImages = true;
                                // Names are matched against ReportContourLps.
                                localReport.SetParameters(ps);

                            }
                            // Shared tail: no data sources, only parameters.
                            localReport.DataSources.Clear();
                            // Same A4 EMF page setup as the other styles.
                            string deviceInfo =
                                   "<DeviceInfo>" +
                                   "  <OutputFormat>EMF</OutputFormat>" +
                                   "  <PageWidth>8.27in</PageWidth>" +
                                   "  <PageHeight>11.69in</PageHeight>" +
                                   "  <MarginTop>0.25in</MarginTop>" +
                                   "  <MarginLeft>0.25in</MarginLeft>" +
                                   "  <MarginRight>0.25in</MarginRight>" +
                                   "  <MarginBottom>0.25in</MarginBottom>" +
                                   "</DeviceInfo>";
                            // Warnings are received and not read further.
                            Warning[] warnings;
                            // Fresh empty list right before Render calls CreateStream per page.
                            m_streams = new List<Stream>();
                            // Rendering errors are thrown from here and nothing is printed.
                            localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                            // Rewind each page stream so printing starts at its beginning.
                            foreach (Stream stream in m_streams)
                                stream.Position = 0;
                            // Print decides from respondname whether a reply is sent.
                            Print(respondname, respondid);
                        }
                }
            }
        }

        /// <summary>
        /// Prints the pages rendered into m_streams. With a requester it uses
        /// printerinfdata.PrinterName and replies status 1 after printing or -1 when that printer
        /// is not valid; with no streams it returns without a reply.
        /// </summary>
        private void Print(string respondname, string respondID)
        {
            // printByClidOrLsh prints for this program itself: there is no one to answer.
            if (respondname == null)
            {
                // The parameterless Print overload is called instead and this method returns, so
                // the page index reset, the empty check and both replies below are skipped on this
                // path.
                Print();
                return;
            }
            // m_currentPageIndex is set back to 0 before the empty check and before the new
            // PrintDocument is created.
            m_currentPageIndex = 0;
            // A null or empty m_streams returns without printing and without any reply to the
            // requester.
            if (m_streams == null || m_streams.Count == 0) return;
            // A fresh PrintDocument per call, so the PrintPage handler attached below is
            // subscribed only once per job.
            PrintDocument printDoc = new PrintDocument();
            // The printer is chosen by name from printerinfdata; when the name is not valid the
            // job is refused below rather than sent to another printer.
            printDoc.PrinterSettings.PrinterName = printerinfdata.PrinterName;
            // IsValid is false when no installed printer has that name; the requester then gets -1
            // and nothing is printed.
            if (!printDoc.PrinterSettings.IsValid)
            {
                ini.cDll.SendMess(2, respondname + ";" + respondID + ";-1;没有找到打印机;");
            }
            else
            {
                // PrintPage is hooked before Print, which raises the PrintPage event for each page
                // until the handler reports no more pages.
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // An exception thrown here leaves the requester without any reply.
                printDoc.Print();
                // Status 1 with an empty message is sent once Print returns, so it confirms the
                // job was handed over, not that paper came out.
                ini.cDll.SendMess(2, respondname + ";" + respondID + ";1;;");
            }
        }
    }
}
