/*
 * Pushes one finished vehicle test, identified by the serial number lsh, to whichever networking
 * platform backdata.NetMode selects; backdata.carinf and backdata.Area steer some branches as
 * well. autoUpload reads the stored record and photo paths through vcmlogin. It then sends, in a
 * fixed order, the outline measurement details, the curb mass details, the photos, the per-item
 * finish messages and, for the hcinterface modes, a read-back of the platform's verdict, which is
 * saved again with vcmlogin.saveCarDetect. Finally it writes the first LED sign object that is not
 * null, resets two buttons and marks the record uploaded. Most platform calls sit in their own
 * try, so one failing call does not stop the next, but a step outside those tries ends the whole
 * run in the outer catch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using System.Threading;
using Emgu.CV.UI;
using ini;
using daLeiInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using System.IO;
using System.Runtime.InteropServices;
using weikeInter;
using gxlzInter;
using zhInter;
using acInter;
using wgInter;
using LedControl;
using ksbInter;
using System.IO.Ports;
using yzxInter;
using bhInter;
using Dynamometer;
using VCM100login;
using xlyInter;
using acNewInter;

namespace vehicleContour
{
    public partial class Form1 : Form
    {
        #region 检测结果数据上传
        /// <summary>
        /// 车辆检测自动上传
        /// </summary>
        /// <param name="lsh"></param>
        private void autoUpload(string lsh)
        {
            // The outer try catches whatever the inner tries do not, and only logs it with the
            // plate number. Examples are a null record, int.Parse on a non-numeric length, a
            // failing File.Copy, the unguarded daleijcfs step or an LED text built from a GCZBZL
            // without ';'. Everything after the failing point is skipped, including
            // setUploadSuccess.
            try
            {
                // An empty serial number skips everything. No lookup is made, the buttons are left
                // as they are and the upload flag is not set.
                if (lsh != "")
                {
                    // carTested is the form's current test, while upload is the record fetched for
                    // lsh. The method reads both side by side: the finish messages and photo
                    // headers take plate, VIN and CLID from carTested, and the detail uploads take
                    // them from upload.
                    INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：自动上传结果");
                    // upladdata gathers the names of the parts that daleiinterface accepted. It is
                    // shown in textBox1 once writeTestResult returns "1".
                    string upladdata = "";
                    // Both lookups use the same serial number. upimagemodel holds the stored photo
                    // paths; upload holds the measured values, verdict texts and the item flags
                    // LWH, ZBZL, LB and ZJ that steer the rest of the method.
                    SYS_MODEL.IMAGEModel upimagemodel = vcmlogin.getImageDirByLSH(lsh);
                    SYS_MODEL.recordModel upload = vcmlogin.getCarInfatDetectListByLSH(lsh);
                    // An LSH of "-2" on the image record counts as no photos found and skips every
                    // upload. The code after the else still runs, though: the buttons are reset
                    // and lsh is marked "Y" as uploaded.
                    if (upimagemodel.LSH == "-2")
                    {
                        textBox1.AppendText("没有查询到照片\r\n");
                    }
                    else
                    {
                        // Every outline measurement upload in this block needs upload.LWH, while
                        // the curb mass uploads below are gated by ZBZL, so a record can carry
                        // either or both. The form field filename is set first from YL3 with its
                        // first character removed. The photo section rebuilds the laser images
                        // from it only when LWH is also true, so a value left over from an earlier
                        // vehicle is not used.
                        if (upload.LWH)
                        {
                            //激光激光线
                            filename = Application.StartupPath + upload.YL3.Remove(0, 1);
                            //上传测量结果
                            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网) 
                            {
                                // netmode_大雷联网, netmode_成都联网, netmode_海成大雷成都联网 and any setting
                                // with carinf 5 reach this point. Area 5 selects the Jx form,
                                // which carries a code for each dimension plus four extra pairs
                                // filled with "" and "0". Every other area sends only the three
                                // values and one overall code.
                                if (backdata.Area == 5)
                                {
                                    try
                                    {
                                        // Each per-dimension code is "2" only when its verdict
                                        // text equals "不合格"; any other text, even an empty one,
                                        // gives "1". The overall code is "2" when any of the three
                                        // is "不合格". Example: LENGTHPD "不合格" with the others "合格"
                                        // gives "2", "1", "1" and overall "2". upload.JCCS and the
                                        // fixed item "M1" come before the values.
                                        daLeiInter.testDetailResultJx gw = new daLeiInter.testDetailResultJx(upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "M1", upload.JCCS,
                                            upload.LENGTH, upload.LENGTHPD == "不合格" ? "2" : "1",
                                            upload.WIDTH, upload.WIDTHPD == "不合格" ? "2" : "1",
                                            upload.HEIGHT, upload.HEIGHTPD == "不合格" ? "2" : "1",
                                            "", "0", "", "0", "", "0", "", "0",
                                            (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格") ? "2" : "1");
                                        // The reply and error text are not read after the call,
                                        // and the empty catch drops exceptions, so the method goes
                                        // on to the next platform whatever the outcome.
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.writetestDetailResultJx(gw, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        // The non-Jx form sends the three measured values in
                                        // length, width, height order and one overall code from
                                        // the same "不合格" test, so an empty verdict still counts as
                                        // "1".
                                        daLeiInter.testDetailResult gw = new daLeiInter.testDetailResult(upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "M1", upload.JCCS,
                                    upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                    (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格") ? "2" : "1");
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                            }
                            // netmode_成都联网 also matched the daleiinterface block above, so for
                            // this mode the measurements go out twice, once through each
                            // interface.
                            if (backdata.NetMode == netmode_成都联网)
                            {
                                try
                                {
                                    // The VIN tail comes from Remove(0, Length - 4), which keeps
                                    // the last four characters: a 17-character VIN loses its first
                                    // 13. A VIN shorter than four characters makes Remove throw;
                                    // the empty catch swallows that, and nothing goes to this
                                    // interface. Slots nine and ten are blank here, unlike the
                                    // hcinterface call below, and JCSJ is formatted as yyyy-MM-dd
                                    // HH:mm:ss.
                                    zalviTo.daleiCHK02 hcJWInf = new zalviTo.daleiCHK02(
                                        "J", upload.CLID, daleicglsh, hcxh, "1", upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        "", "", upload.ZCZBZL, "", usernow.sfzh, upload.JCSJ.ToString("yyyy-MM-dd HH:mm:ss"),
                                        stationinfdata.Jyjgbh, stationinfdata.EquipNumber, "", upload.VIN.Remove(0, upload.VIN.Length - 4), upload.HPZL,
                                        upload.CLHP, daleiqycclsbdh, daleiqyczbzl);
                                    string sResponseData = "", ErrInf = "";
                                    hcinterface.writeCHK02(hcJWInf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            // This block passes the ZC and TC values taken from the record and,
                            // unlike the blocks above, reports the reply on screen and in the log.
                            if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
                            {
                                try
                                {
                                    // YL4 is cut at its first ';', that part is split on '/', and
                                    // the last piece becomes ZC. Example: YL4 "1300/3500;x;y"
                                    // gives tempzb ["1300","3500"] and ZC "3500". A first part
                                    // without '/' is taken whole.
                                    string[] tempzb = upload.YL4.Split(new char[] { ';' })[0].Split(new char[] { '/' });
                                    string ZC = tempzb[tempzb.Count() - 1];
                                    // An empty last piece, as from "1300/;x", is replaced by
                                    // "2600". The matching lines in the hcinterfaceNew block below
                                    // keep it empty.
                                    if (ZC == "") ZC = "2600";
                                    // TC is the stored LBLEFT text, passed unchanged.
                                    string TC = upload.LBLEFT;

                                    zalviTo.daleiCHK02 hcJWInf = new zalviTo.daleiCHK02(
                                        "J", upload.CLID, daleicglsh, hcxh, "1", upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        ZC, TC, upload.ZCZBZL, "", usernow.sfzh, upload.JCSJ.ToString("yyyy-MM-dd HH:mm:ss"),
                                        stationinfdata.Jyjgbh, stationinfdata.EquipNumber, "", upload.VIN.Remove(0, upload.VIN.Length - 4),
                                        upload.HPZL, upload.CLHP, daleiqycclsbdh, daleiqyczbzl);
                                    string sResponseData = "", ErrInf = "";
                                    hcinterface.HCwriteCHK02(hcJWInf, out sResponseData, out ErrInf);
                                    // Only a reply of exactly "1" counts as success. Any other
                                    // reply, an empty one included, is shown together with ErrInf
                                    // both in textBox1 and in the log.
                                    if (sResponseData == "1")
                                    {
                                        textBox1.AppendText("上传数据成功\r\n");
                                        INIIO.saveLogInf("上传数据成功\r\n");
                                    }
                                    else
                                    {
                                        textBox1.AppendText("上传数据失败:" + ErrInf + "\r\n");
                                        INIIO.saveLogInf("上传数据失败:" + ErrInf + "\r\n");
                                    }
                                }
                                catch (Exception er)
                                {
                                    // Unlike most blocks here, an exception is shown and logged
                                    // instead of being dropped; the method then carries on with
                                    // the next platform.
                                    textBox1.AppendText("上传数据发生异常" + er.Message + "\r\n");
                                    INIIO.saveLogInf("上传数据发生异常:" + er.Message + "\r\n");
                                }
                            }
                            // netmode_海成大雷成都联网 was already sent through daleiinterface above and
                            // is sent here as well, in hcinterfaceNew's CHK02_new form.
                            if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                            {
                                try
                                {
                                    // Same ZC rule as above, except that an empty last piece stays
                                    // empty and no fallback is put in.
                                    string[] tempzb = upload.YL4.Split(new char[] { ';' })[0].Split(new char[] { '/' });
                                    string ZC = tempzb[tempzb.Count() - 1];
                                    string TC = upload.LBLEFT;

                                    // CLLX is cut at its first '_', so "K33_x" gives "K33". The
                                    // whole VIN is sent here, not its last four characters. YL1
                                    // equal to "新车上牌" gives "0" and any other value "1", and
                                    // usernow.sfzh fills two separate slots. Both checks and the
                                    // test and line numbers come from the form's own state.
                                    zalviTo.CHK02_new hcJWInf = new zalviTo.CHK02_new(
                                        upload.CLID, upload.Ppxh, upload.CLLX.Split(new char[] { '_' })[0].ToString(), upload.VIN,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT, ZC, upload.ZCZBZL, "", "1", "1", hcxh, upload.CZ,
                                        daleicglsh, usernow.sfzh, upload.JCSJ.ToString("yyyy-MM-dd HH:mm:ss"), upload.HPZL,
                                        upload.CLHP, stationinfdata.Jcxdh, upload.YL1 == "新车上牌" ? "0" : "1", usernow.sfzh,stationinfdata.Yhbz);
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfaceNew.writeCHK02New(hcJWInf, out sResponseData, out ErrInf);
                                    // Success again means a reply of exactly "1"; anything else is
                                    // reported with ErrInf.
                                    if (sResponseData == "1")
                                    {
                                        textBox1.AppendText("上传数据成功\r\n");
                                        INIIO.saveLogInf("上传数据成功\r\n");
                                    }
                                    else
                                    {
                                        textBox1.AppendText("上传数据失败:" + ErrInf + "\r\n");
                                        INIIO.saveLogInf("上传数据失败:" + ErrInf + "\r\n");
                                    }
                                }
                                catch (Exception er)
                                {
                                    textBox1.AppendText("上传数据发生异常" + er.Message + "\r\n");
                                    INIIO.saveLogInf("上传数据发生异常:" + er.Message + "\r\n");
                                }
                            }
                            // xinDunInter takes the same argument layout and the same "不合格" coding
                            // as the Area 5 daleiinterface call: three value and code pairs, four
                            // "" and "0" pairs, then the overall code.
                            if (backdata.NetMode == netmode_新盾联网)
                            {
                                try
                                {
                                    xinDunInter.xd18J16 gw = new xinDunInter.xd18J16(upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "M1", upload.JCCS,
                                        upload.LENGTH, upload.LENGTHPD == "不合格" ? "2" : "1",
                                        upload.WIDTH, upload.WIDTHPD == "不合格" ? "2" : "1",
                                        upload.HEIGHT, upload.HEIGHTPD == "不合格" ? "2" : "1",
                                        "", "0", "", "0", "", "0", "", "0",
                                        (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格") ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    xdinterface.write18J16(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            // hcinterfacesc gets the three values and one overall code built from
                            // the "不合格" test.
                            if (backdata.NetMode == netmode_海成四川联网)
                            {
                                try
                                {
                                    zalviTo.HcScWk18C81 hcJWInf = new zalviTo.HcScWk18C81(
                                        upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "M1", upload.JCCS,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格") ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfacesc.writeWk18C81(hcJWInf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            // From here on several platforms use the opposite test: the overall
                            // code is "1" only when all three verdicts equal "合格". With LENGTHPD
                            // empty and the others "合格" this gives "2", where the "不合格" test above
                            // would give "1".
                            if (backdata.NetMode == netmode_中航联网)
                            {
                                try
                                {
                                    // CLID is cut at its first '_', so "A123_1" becomes "A123",
                                    // and a CLID without '_' is sent whole. The daleiinterface and
                                    // xinDunInter calls above send the full CLID.
                                    zhInter.ZhtestDetailResult gw = new zhInter.ZhtestDetailResult(upload.CLID.Split(new char[] { '_' })[0], stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, "M1", upload.JCCS,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    zhinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安车联网)
                            {
                                try
                                {
                                    // acInter's form also carries HPZL, CLHP, VIN and the
                                    // station's Outlinegwbh between the test count and the
                                    // measured values.
                                    acInter.ActestDetailResult gw = new acInter.ActestDetailResult(upload.CLID.Split(new char[] { '_' })[0], 
                                        
                                        stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, "M1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Outlinegwbh,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    acinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            // netmode_安车V60 sends the same fields as the block above, through
                            // acNewInter's class and acnewinterface.
                            if (backdata.NetMode == netmode_安车V60)
                            {
                                try
                                {
                                    acNewInter.ActestDetailResult gw = new acNewInter.ActestDetailResult(upload.CLID.Split(new char[] { '_' })[0],
                                        
                                        stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, "M1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Outlinegwbh,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    acnewinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_新力源联网)
                            {
                                try
                                {
                                    // XlytestDetailResult takes the shorter list: CLID prefix,
                                    // Jyjgbh, Jcxdh, item, test count, the three values and the
                                    // overall "合格" code.
                                    XlytestDetailResult gw = new XlytestDetailResult(upload.CLID.Split(new char[] { '_' })[0],
                                                                              
                                                                              stationinfdata.Jyjgbh,
                                                                              stationinfdata.Jcxdh, "M1", upload.JCCS,

                                                                              upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                                                              (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    xlyinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安徽联网)
                            {
                                try
                                {
                                    // anhuiInter's form leaves out Jyjgbh and starts with the line
                                    // number after the CLID prefix.
                                    anhuiInter.AhtestDetailResult gw = new anhuiInter.AhtestDetailResult(upload.CLID.Split(new char[] { '_' })[0],

                                        stationinfdata.Jcxdh,
                                        "M1", upload.JCCS,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    // Unlike most blocks, this one writes the request and the
                                    // returned code and message to textBox1 through
                                    // diaplay_textBox, before and after the call.
                                    diaplay_textBox(textBox1, "发送外廓详细数据\r\n");
                                    string sResponseData = "", ErrInf = "";
                                    ahinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                    diaplay_textBox(textBox1, "返回：code=" + sResponseData + ";message=" + ErrInf + "\r\n");
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_广西联网)
                            {
                                try
                                {
                                    // gxlzInter's form has no Jyjgbh, puts an empty string between
                                    // the height and the overall code, and ends with the station's
                                    // equipment name and number.
                                    gxlzInter.gxtestDetailResult gw = new gxlzInter.gxtestDetailResult(upload.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jcxdh, "M1", upload.JCCS,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT, "",
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2",
                                        stationinfdata.EquipName, stationinfdata.EquipNumber);
                                    string sResponseData = "", ErrInf = "";
                                    gxinterface.writeTestDetails(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_维柯联网)
                            {
                                try
                                {
                                    // weikeInter's form follows the overall code with three
                                    // groups, one per dimension: two values from the form's wkcwk
                                    // fields, each formatted with "0", and that dimension's own
                                    // code, "1" for "合格" and "2" otherwise. The "0" format turns a
                                    // fractional value such as 1234.6 into "1235".
                                    weikeInter.wktestDetailResult gw = new weikeInter.wktestDetailResult(upload.CLID.Split(new char[] { '_' })[0],                                         
                                        upload.JCCS,
                                        upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2",
                                        wkcwkcsx.ToString("0"), wkcwkcxx.ToString("0"), upload.LENGTHPD == "合格" ? "1" : "2",
                                        wkcwkksx.ToString("0"), wkcwkkxx.ToString("0"), upload.WIDTHPD == "合格" ? "1" : "2",
                                        wkcwkgsx.ToString("0"), wkcwkgxx.ToString("0"), upload.HEIGHTPD == "合格" ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    wkinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_万国联网)
                            {
                                // Area 3 sends through writetestDetailResulthn and every other
                                // area through writetestDetailResult; both branches build the same
                                // wgtestDetailResult.
                                if (backdata.Area == 3)
                                {
                                    try
                                    {
                                        wgInter.wgtestDetailResult gw = new wgInter.wgtestDetailResult(upload.CLID.Split(new char[] { '_' })[0],

                                            stationinfdata.Jyjgbh,
                                            stationinfdata.Jcxdh, "M1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Outlinegwbh,
                                            upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                            (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                        string sResponseData = "", ErrInf = "";
                                        wginterface.writetestDetailResulthn(gw, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        wgInter.wgtestDetailResult gw = new wgInter.wgtestDetailResult(upload.CLID.Split(new char[] { '_' })[0],

                                                                                stationinfdata.Jyjgbh,
                                                                                stationinfdata.Jcxdh, "M1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Outlinegwbh,
                                                                                upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                                                                (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                        string sResponseData = "", ErrInf = "";
                                        wginterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                            }
                            if (backdata.NetMode == netmode_康士柏联网)
                            {
                                try
                                {
                                    // ksbInter's form has the same layout as acInter's:
                                    // identifiers, plate data and Outlinegwbh, then the values and
                                    // the overall "合格" code.
                                    ksbInter.KsbtestDetailResult gw = new ksbInter.KsbtestDetailResult(upload.CLID.Split(new char[] { '_' })[0],
                                                                              
                                                                              stationinfdata.Jyjgbh,
                                                                              stationinfdata.Jcxdh, "M1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Outlinegwbh,
                                                                              upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                                                              (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2");
                                    string sResponseData = "", ErrInf = "";
                                    ksbinterface.writetestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_益中祥联网)
                            {

                                // The choice between the two yzxinterface arrays follows the
                                // form's check boxes, not the record's flags. With checkBoxLWH
                                // cleared and checkBoxZBZL set the item is "Z1" and an empty
                                // dimension gives code "0"; in every other case it is "M1" and
                                // each dimension code is only "1" or "2".
                                if (!checkBoxLWH.Checked && checkBoxZBZL.Checked)
                                {
                                    try
                                    {
                                        // The array is positional, so moving or adding an entry
                                        // shifts every later field. Each code is "0" when its
                                        // value is empty, otherwise "1" for "合格" and "2" for
                                        // anything else; the mass code reads the boolean ZBZL
                                        // instead of a verdict text. Example: LENGTH "" gives "0",
                                        // and LBLEFT "300" with LBPD "不合格" gives "2". The CLID
                                        // prefix comes from carTested, not from upload.
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C81", "Z1", upload.LENGTH, upload.WIDTH, upload.HEIGHT, upload.LBLEFT, upload.ZCZBZL, upload.LENGTH == "" ? "0" : upload.LENGTHPD == "合格" ? "1" : "2", 
                                        upload.WIDTH == "" ? "0" : upload.WIDTHPD == "合格" ? "1" : "2", 
                                        upload.HEIGHT == "" ? "0" : upload.HEIGHTPD == "合格" ? "1" : "2", 
                                        upload.LBLEFT == "" ? "0" : upload.LBPD == "合格" ? "1" : "2", 
                                        upload.ZCZBZL == "" ? "0" : upload.ZBZL ? "1" : "2", 
                                        upload.LENGTHBZ, upload.LBBZ, "", "by1" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_data", str, out revcode);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        // Same layout under "M1". LBLEFT and ZCZBZL still fall
                                        // back to code "0" when empty, but the three dimension
                                        // codes do not.
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C81", "M1", upload.LENGTH, upload.WIDTH, upload.HEIGHT, upload.LBLEFT, upload.ZCZBZL, upload.LENGTHPD == "合格" ? "1" : "2", upload.WIDTHPD == "合格" ? "1" : "2", upload.HEIGHTPD == "合格" ? "1" : "2", upload.LBLEFT == "" ? "0" : upload.LBPD == "合格" ? "1" : "2", upload.ZCZBZL == "" ? "0" : upload.ZBZL ? "1" : "2", upload.LENGTHBZ, upload.LBBZ, "", "by1" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_data", str, out revcode);
                                    }
                                    catch { }
                                }
                            }
                            if (backdata.NetMode == netmode_宝辉联网)
                            {
                                // code starts at -3 and message empty, and neither is read after
                                // writeM1Result.
                                int code = -3;
                                string message = "";
                                try
                                {
                                    // YL5 is cut at its first ';', and the record's own PDJG text
                                    // is passed as the verdict instead of the coded "1"/"2" values
                                    // sent to other platforms. carTested.Jccs stands where most
                                    // blocks use upload.JCCS.
                                    bhinterface.writeM1Result(carTested.CLID.Split(new char[] { '_' })[0], "M1", carTested.Jccs,
                                    upload.LENGTH, upload.WIDTH, upload.HEIGHT, upload.YL5.Split(new char[] { ';' })[0].ToString(),
                                    upload.PDJG, out code, out message);
                                }
                                catch { }
                            }
                        }
                        //上传整备质量
                        if (upload.ZBZL && upload.ZCZBZL != "")
                        {
                            // This section runs only when ZBZL is set and ZCZBZL is not empty.
                            // Most blocks read the mass verdict from GCZBZL's second ';'-separated
                            // part: "15(0.8%);不合格" gives "2", and "15(0.8%);合格" or any other text
                            // gives "1". A GCZBZL without ';' throws on [1], the block's catch
                            // drops it, and nothing is sent to that platform.
                            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网)
                            {
                                try
                                {
                                    // The item code is "Z1" and the full CLID is sent. The
                                    // measured value is ZCZBZL; QYCZBZL is not part of this form.
                                    daLeiInter.zbzlDetailResult gw = new daLeiInter.zbzlDetailResult(upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "Z1",
                                        upload.JCCS, upload.ZCZBZL, upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.writezbzlDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            // The hcinterface modes send CHK04 with the same argument list as the
                            // CHK02 call without ZC and TC: dimensions, blank slots nine and ten,
                            // ZCZBZL and the last four VIN characters, but without the two daleiqy
                            // fields at the end.
                            if (backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成联网)
                            {
                                try
                                {
                                    zalviTo.daleiCHK04 hcJWInf = new zalviTo.daleiCHK04(
                                        "J", upload.CLID, daleicglsh, hcxh, "1", upload.LENGTH, upload.WIDTH, upload.HEIGHT,
                                        "", "", upload.ZCZBZL, "", usernow.sfzh, upload.JCSJ.ToString("yyyy-MM-dd HH:mm:ss"),
                                        stationinfdata.Jyjgbh, stationinfdata.EquipNumber, "", upload.VIN.Remove(0, upload.VIN.Length - 4), upload.HPZL,
                                        upload.CLHP);
                                    string sResponseData = "", ErrInf = "";
                                    hcinterface.HCwriteCHK04(hcJWInf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                            {
                                try
                                {
                                    // CHK04_new carries only identifiers, the full VIN, the plate
                                    // data, the measured mass and the formatted test time.
                                    zalviTo.CHK04_new hcJWInf = new zalviTo.CHK04_new(
                                        upload.CLID, daleicglsh, hcxh, upload.VIN, upload.HPZL, upload.CLHP, upload.ZCZBZL,
                                        stationinfdata.Jyjgbh, stationinfdata.Jcxdh, upload.JCSJ.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfaceNew.writeCHK04New(hcJWInf, out sResponseData, out ErrInf);
                                    // Here success and failure go through diaplay_textBox, not
                                    // textBox1.AppendText; success is a reply of exactly "1".
                                    if (sResponseData == "1")
                                        diaplay_textBox(textBox1, "发送整备质量结果成功\r\n");
                                    else
                                        diaplay_textBox(textBox1, "发送整备质量结果失败：" + ErrInf + "\r\n");
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_海成四川联网)
                            {
                                try
                                {
                                    // Same fields and the same GCZBZL test as the daleiinterface
                                    // mass call, sent through hcinterfacesc.
                                    zalviTo.HcScZbzl18C81 gw = new zalviTo.HcScZbzl18C81(upload.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, "Z1",
                                        upload.JCCS, upload.ZCZBZL, upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfacesc.writezbzl18C81(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }


                            if (backdata.NetMode == netmode_安车联网)
                            {
                                try
                                {
                                    // acInter's mass form sends the full CLID, not the prefix used
                                    // in its outline upload, and passes Zbzlgwbh where the outline
                                    // upload passed Outlinegwbh.
                                    acInter.acZbzlDetailResult gw = new acInter.acZbzlDetailResult(upload.CLID, stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, "Z1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Zbzlgwbh, upload.ZCZBZL,
                                        upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    acinterface.writeZbzlTestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安车V60)
                            {
                                try
                                {
                                    // netmode_安车V60 sends the same mass fields through acNewInter.
                                    acNewInter.acZbzlDetailResult gw = new acNewInter.acZbzlDetailResult(upload.CLID, stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, "Z1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Zbzlgwbh, upload.ZCZBZL,
                                        upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    acnewinterface.writeZbzlTestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_新力源联网)
                            {
                                try
                                {
                                    // XlyZbzlDetailResult takes the same fields as acInter's mass
                                    // form, full CLID and Zbzlgwbh included.
                                    XlyZbzlDetailResult gw = new XlyZbzlDetailResult(upload.CLID, stationinfdata.Jyjgbh,
                                                                      stationinfdata.Jcxdh, "Z1", upload.JCCS, upload.HPZL, upload.CLHP, upload.VIN, stationinfdata.Zbzlgwbh, upload.ZCZBZL,
                                                                      upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    string sResponseData = "", ErrInf = "";
                                    xlyinterface.writeZbzlTestDetailResult(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安徽联网)
                            {
                                try
                                {
                                    // anhuiInter's mass form has no Jyjgbh and no plate data, only
                                    // the line number, item, test count, value and code; request
                                    // and reply are echoed to textBox1.
                                    anhuiInter.ahZbzlDetailResult gw = new anhuiInter.ahZbzlDetailResult(upload.CLID, stationinfdata.Jcxdh, "Z1", upload.JCCS, upload.ZCZBZL,
                                        upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                    diaplay_textBox(textBox1, "发送整备质量详细信息\r\n");
                                    string sResponseData = "", ErrInf = "";
                                    ahinterface.writeZbzlTestDetailResult(gw, out sResponseData, out ErrInf);
                                    diaplay_textBox(textBox1, "返回：code=" + sResponseData + ";message=" + ErrInf + "\r\n");
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_广西联网)
                            {
                                try
                                {
                                    // gxlzInter sends the item code "PB" instead of "Z1", cuts
                                    // CLID at '_', and ends with the equipment name and number as
                                    // in its outline upload.
                                    gxlzInter.gxZbzlDetailResult gw = new gxlzInter.gxZbzlDetailResult(upload.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jcxdh, "PB", upload.JCCS, upload.ZCZBZL,
                                        (upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格") ? "2" : "1", stationinfdata.EquipName, stationinfdata.EquipNumber);
                                    string sResponseData = "", ErrInf = "";
                                    gxinterface.writeZbzlDetails(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_康士柏联网)
                            {
                                try
                                {
                                    // For netmode_康士柏联网 this section sends a project-finish
                                    // message for item "M1", stamped with the current time and
                                    // built from carTested's fields, instead of a mass detail.
                                    ksbInter.KsbprojectFinish gw = new ksbInter.KsbprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],

                                                                              stationinfdata.Jyjgbh,
                                                                              stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                                                              "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    ksbinterface.writeProjectFinish(gw, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_益中祥联网)
                            {
                                // Same check-box rule as the outline block: "Z1" when only
                                // checkBoxZBZL is set, otherwise "M1". Each branch sends a
                                // "write_record" with code "18C58" first and then a "write_data"
                                // whose values are blank and whose codes are all "0".
                                if (!checkBoxLWH.Checked && checkBoxZBZL.Checked)
                                {
                                    try
                                    {
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C58", "Z1", "by1", "by2" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_record", str, out revcode);
                                    }
                                    catch { }
                                    // This second call runs even when write_record threw, because
                                    // each call has its own try.
                                    try
                                    {
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C58", "Z1", "", "", "", "", "", "0", "0", "0", "0", "0", "", "", "", "by1" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_data", str, out revcode);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C58", "M1", "by1", "by2" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_record", str, out revcode);
                                    }
                                    catch { }
                                    try
                                    {
                                        string[] str = new string[] { carTested.CLID.Split(new char[] { '_' })[0], "18C58", "M1", "", "", "", "", "", "0", "0", "0", "0", "0", "", "", "", "by1" };
                                        string revcode = "";
                                        string retMessage = yzxinterface.SendInfo("write_data", str, out revcode);
                                    }
                                    catch { }
                                }
                            }
                            if (backdata.NetMode == netmode_宝辉联网)
                            {
                                // The log line is written before the call, so it appears even when
                                // writeZ1Result throws.
                                INIIO.saveLogInf("整备质量上传");
                                int code = -3;
                                string message = "";
                                try
                                {
                                    // The mass verdict text itself, GCZBZL's part after the first
                                    // ';', is sent along with ZCZBZL and QYCZBZL. The throw from a
                                    // GCZBZL without ';' is caught here.
                                    bhinterface.writeZ1Result(carTested.CLID.Split(new char[] { '_' })[0], "Z1", carTested.Jccs,
                                    upload.ZCZBZL, upload.QYCZBZL, upload.GCZBZL.Split(new char[] { ';' })[1], out code, out message);
                                }
                                catch { }
                            }
                        }
                        //图片
                        string filenamefront, filenameright, filenamef, filenamer;
                        // Four paths are settled here. filenamefront and filenameright are the
                        // stored front and back photos; filenamef and filenamer are images found
                        // beside them by name, or rebuilt below. A path whose file is missing
                        // falls back to tempjpeg\errorimage.jpg under the start-up folder, so
                        // every later upload and copy is handed a path.
                        if (upimagemodel.IMAGEFRONTDIR != "")
                        {
                            // A stored path loses its first character before being appended to
                            // Application.StartupPath: a stored ".\img\1.jpg" becomes StartupPath
                            // + "\img\1.jpg".
                            if (File.Exists(Application.StartupPath + upimagemodel.IMAGEFRONTDIR.Remove(0, 1)))
                            {
                                filenamefront = Application.StartupPath + upimagemodel.IMAGEFRONTDIR.Remove(0, 1);
                            }
                            else filenamefront = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            // netmode_大雷联网 with Area 8 looks for a file whose name ends in
                            // "Zbzl.jpg"; every other setting looks for one ending in "Laser.jpg".
                            if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8)
                            {
                                // The name is formed by dropping the last four characters of the
                                // stored path and adding the suffix, then dropping the first
                                // character: ".\img\1.jpg" gives "\img\1Zbzl.jpg". A stored path
                                // shorter than five characters makes a Remove call throw outside
                                // any inner try, and the run ends in the outer catch.
                                if (File.Exists(Application.StartupPath + upimagemodel.IMAGEFRONTDIR.Remove(upimagemodel.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Zbzl.jpg"))
                                {
                                    string filerorearuizheng = upimagemodel.IMAGEFRONTDIR.Remove(upimagemodel.IMAGEFRONTDIR.Length - 4, 4) + "Zbzl.jpg";
                                    filenamef = Application.StartupPath + filerorearuizheng.Remove(0, 1);
                                }
                                else filenamef = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            else
                            {
                                // Same derivation with "Laser.jpg": ".\img\1.jpg" gives
                                // "\img\1Laser.jpg" under the start-up folder.
                                if (File.Exists(Application.StartupPath + upimagemodel.IMAGEFRONTDIR.Remove(upimagemodel.IMAGEFRONTDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string filerorearlaserpic = upimagemodel.IMAGEFRONTDIR.Remove(upimagemodel.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                    filenamef = Application.StartupPath + filerorearlaserpic.Remove(0, 1);
                                }
                                else filenamef = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                        }
                        else
                        {
                            // Without a stored front path, both the front photo and its derived
                            // image use the error image.
                            filenamefront = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            filenamef = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }
                        // The back path is handled like the front one, with one addition: when its
                        // derived image is missing, the laser images can be rebuilt.
                        if (upimagemodel.IMAGEBACKDIR != "")
                        {
                            if (File.Exists(Application.StartupPath + upimagemodel.IMAGEBACKDIR.Remove(0, 1)))
                            {
                                filenameright = Application.StartupPath + upimagemodel.IMAGEBACKDIR.Remove(0, 1);
                            }
                            else filenameright = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            if (backdata.NetMode == netmode_大雷联网 && backdata.Area == 8)
                            {
                                if (File.Exists(Application.StartupPath + upimagemodel.IMAGEBACKDIR.Remove(upimagemodel.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Zbzl.jpg"))
                                {
                                    string filerightruizheng = upimagemodel.IMAGEBACKDIR.Remove(upimagemodel.IMAGEBACKDIR.Length - 4, 4) + "Zbzl.jpg";
                                    filenamer = Application.StartupPath + filerightruizheng.Remove(0, 1);
                                }
                                else if (filename != "" && upload.LWH)
                                {
                                    // The rebuild runs only when the derived back image is
                                    // missing, filename is set and the record has outline data.
                                    // int.Parse is outside any inner try, so a non-numeric LENGTH
                                    // or HEIGHT ends the run in the outer catch before any photo
                                    // is sent. vehicleLength and vehicleheight are set before
                                    // init_data runs.
                                    vehicleLength = int.Parse(upload.LENGTH);
                                    vehicleheight = int.Parse(upload.HEIGHT);
                                    // When init_data returns true, printcontrol.img1 and img2 are
                                    // saved over picture\laserFront.jpg and picture\laserTop.jpg,
                                    // so each rebuild replaces the previous vehicle's files.
                                    // filenamef is then pointed at laserFront.jpg as well,
                                    // replacing whatever the front-photo step chose. When it
                                    // returns false, both paths fall back to the error image.
                                    if (printcontrol.init_data(filename))
                                    {
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2);
                                        filenamef = Application.StartupPath + "\\picture\\laserFront.jpg";
                                        filenamer = Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                    else
                                    {
                                        filenamef = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                        filenamer = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                    }
                                }
                                else filenamer = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                            else
                            {
                                // Same as the Area 8 branch, except that the derived back image is
                                // looked for under the "Laser.jpg" suffix.
                                if (File.Exists(Application.StartupPath + upimagemodel.IMAGEBACKDIR.Remove(upimagemodel.IMAGEBACKDIR.Length - 4, 4).Remove(0, 1) + "Laser.jpg"))
                                {
                                    string filerightlaserpic = upimagemodel.IMAGEBACKDIR.Remove(upimagemodel.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                    filenamer = Application.StartupPath + filerightlaserpic.Remove(0, 1);
                                }
                                else if (filename != "" && upload.LWH)
                                {
                                    // As above, an unparsable LENGTH or HEIGHT throws here,
                                    // outside any inner try.
                                    vehicleLength = int.Parse(upload.LENGTH);
                                    vehicleheight = int.Parse(upload.HEIGHT);
                                    // Same rebuild: both fixed picture files are overwritten, and
                                    // filenamef and filenamer point at them when init_data returns
                                    // true.
                                    if (printcontrol.init_data(filename))
                                    {
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserFront.jpg", printcontrol.img1);
                                        CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laserTop.jpg", printcontrol.img2);
                                        filenamef = Application.StartupPath + "\\picture\\laserFront.jpg";
                                        filenamer = Application.StartupPath + "\\picture\\laserTop.jpg";
                                    }
                                    else
                                    {
                                        filenamef = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                        filenamer = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                                    }
                                }
                                else filenamer = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            }
                        }
                        else
                        {
                            // Without a stored back path, both the back photo and its derived
                            // image use the error image; no rebuild is tried.
                            filenameright = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                            filenamer = Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                        }
                        // carinf 3 puts the four images in C:\jcdatatxt under names prefixed with
                        // CLID and then writes the data file with saveResultToFile.
                        // deleteDirExceptFile is called first with "carinfo.ini". File.Copy
                        // overwrites existing files but sits outside any inner try, so a missing
                        // source, an absent error image included, ends the run before the platform
                        // photos and the upload flag.
                        if (backdata.carinf == 3)
                        {
                            INIIO.deleteDirExceptFile("C:\\jcdatatxt", "carinfo.ini");
                            File.Copy(filenamefront, "C:\\jcdatatxt\\" + upload.CLID + "front.jpg", true);
                            File.Copy(filenameright, "C:\\jcdatatxt\\" + upload.CLID + "back.jpg", true);
                            File.Copy(filenamef, "C:\\jcdatatxt\\" + upload.CLID + "laserFront.jpg", true);
                            File.Copy(filenamer, "C:\\jcdatatxt\\" + upload.CLID + "laserTop.jpg", true);
                            saveResultToFile(upload);//生成数据文件
                        }
                        // carinf 4 writes no images, only the data file from saveAcResultToFile.
                        if (backdata.carinf == 4)//写入三定义数据文件
                        {
                            saveAcResultToFile(upload);
                        }
                        //大雷平台组站对接写检测数据
                        if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成大雷成都联网)
                        {
                            // This daleiinterface block also covers netmode_海成大雷新疆联网, which the
                            // measurement and mass blocks above did not include. The whole record
                            // goes through writeTestResult. A reply other than "1" only shows a
                            // screen message, and an exception is only logged with the 18W02 tag.
                            try
                            {
                                string retcode = "", retMessage = "";
                                daleiinterface.writeTestResult(upload, out retcode, out retMessage);
                                if (retcode != "1")
                                {
                                    textBox1.AppendText("上传结果数据失败\r\n");
                                }
                                else
                                {
                                    // The text gathered so far is shown only on this success path.
                                    upladdata = upladdata + "测量结果数据\r\n";
                                    textBox1.AppendText("上传成功,内容:\r\n" + upladdata);
                                }
                            }
                            catch(Exception er)
                            {
                                
                                INIIO.saveLogInf("上传数据至大雷站点发生异常[18W02]:"+er.Message+"\r\n");
                            }
                            //前位图
                            try
                            {
                                string retcode = "", retMessage = "";
                                // A reply other than "1" is shown, and the method carries on with
                                // the later photos, the other uploads, the finish messages, the
                                // read-back, the LED and the upload flag. An exception is likewise
                                // caught and the method carries on.
                                daleiinterface.writeTestImage(upload.LSH, upload.CLHP, upload.CPYS, upload.VIN, filenamefront, "60", out retcode, out retMessage);
                                if (retcode != "1")
                                {
                                    textBox1.AppendText("上传前斜视45度照片失败\r\n");
                                }
                                else
                                    upladdata = upladdata + "前斜视45度照片\r\n";
                            }
                            catch { textBox1.AppendText("上传前斜视45度照片失败\r\n"); }
                            //侧视图
                            try
                            {
                                string retcode = "", retMessage = "";
                                // The side scan is handled the same way.
                                daleiinterface.writeTestImage(upload.LSH, upload.CLHP, upload.CPYS, upload.VIN, filenamef, "62", out retcode, out retMessage);
                                if (retcode != "1")
                                {
                                    textBox1.AppendText("上传侧视扫描图失败\r\n");
                                }
                                else
                                    upladdata = upladdata + "侧视扫描图\r\n";
                            }
                            catch { textBox1.AppendText("上传侧视扫描图失败\r\n"); }
                            // With daleijcfs equal to "2", one combined service-station result is
                            // sent: limits, values, the per-dimension and overall codes, the
                            // front, back and filenamer paths, and the mass data. This step has no
                            // try of its own. A limit text without ';' still works, since Split
                            // then returns the whole text, but a GCZBZL without ';' throws and
                            // ends the run in the outer catch.
                            if (daleijcfs == "2")
                            {
                                // Each limit is the part of LENGTHBZ, WIDTHBZ or HEIGHTBZ before
                                // its first ';', so "4500;x" sends "4500". The per-dimension and
                                // overall codes use the "合格" test, so an empty verdict becomes
                                // "2".
                                daLeiInter.fwzTestDetailResult fwzdetailresult = new daLeiInter.fwzTestDetailResult(
                                    daleijczdm, upload.LSH, upload.HPZL, upload.CLLX, upload.CLHP, upload.VIN, upload.Ppxh, daleicsys,
                                    upload.LENGTHBZ.Split(new char[] { ';' })[0].ToString(), upload.WIDTHBZ.Split(new char[] { ';' })[0].ToString(), upload.HEIGHTBZ.Split(new char[] { ';' })[0].ToString(),
                                    upload.LENGTH, upload.WIDTH, upload.HEIGHT, upload.LENGTHPD == "合格" ? "1" : "2",
                                    upload.WIDTHPD == "合格" ? "1" : "2", upload.HEIGHTPD == "合格" ? "1" : "2", (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格") ? "1" : "2",
                                    filenamefront, filenameright, filenamer, upload.ZCZBZL, upload.QYCZBZL, upload.GCZBZL.Split(new char[] { ';' })[1] == "不合格" ? "2" : "1");
                                string sResponseData = "", ErrInf = "";
                                daleiinterface.writeFwztestDetailResult(fwzdetailresult, out sResponseData, out ErrInf);
                                // The result is only shown; success or failure does not change
                                // what the method does next.
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传数据至服务站失败：" + ErrInf + "\r\n");
                                }
                                else
                                {
                                    textBox1.AppendText("上传数据至服务站成功\r\n");
                                }
                            }
                            // Areas 0 and 1 send four images through write18C63, and only for
                            // records with outline data. Front and back are stamped with the
                            // form's zp1pssj and zp2pssj times, the two derived images with the
                            // current time, and each carries its own last-argument code. Areas
                            // other than 0, 1, 5 and 8 send none of these.
                            if ((backdata.Area == 1 || backdata.Area == 0) && upload.LWH)
                            {
                                //前位图
                                try
                                {
                                    // Every write here logs its success or failure, and a failure
                                    // is also shown in textBox1. A reply other than exactly "1"
                                    // counts as failure.
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamefront, zp1pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0360");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0360失败\r\n"); INIIO.saveLogInf("写18C63-0360失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0360成功");
                                    }
                                }
                                catch { }
                                try
                                {
                                    // The back photo goes with zp2pssj, the second stored capture
                                    // time.
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenameright, zp2pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0361");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0361失败\r\n"); INIIO.saveLogInf("写18C63-0361失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0361成功");
                                    }
                                }
                                catch { }
                                //侧图
                                try
                                {
                                    // The side images carry DateTime.Now instead of a stored
                                    // capture time, so their stamp is the moment of upload.
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamef, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0362");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0362失败\r\n"); INIIO.saveLogInf("写18C63-0362失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0362成功");
                                    }
                                }
                                catch { }
                                try
                                {
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamer, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0363");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0363失败\r\n"); INIIO.saveLogInf("写18C63-0363失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0363成功");
                                    }
                                }
                                catch { }
                            }
                            // Area 8 always sends front and back, and sends the two derived images
                            // only when the record also has mass data. Area 8 is also where the
                            // derived names use the "Zbzl.jpg" suffix.
                            if (backdata.Area == 8 && upload.LWH)
                            {
                                //前位图
                                try
                                {
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamefront, zp1pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0360");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0360失败\r\n"); INIIO.saveLogInf("写18C63-0360失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0360成功");
                                    }
                                }
                                catch { }
                                try
                                {
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenameright, zp2pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0361");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0361失败\r\n"); INIIO.saveLogInf("写18C63-0361失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0361成功");
                                    }
                                }
                                catch { }
                                if (upload.ZBZL)
                                {
                                    try
                                    {
                                        // Same call as in the Area 0/1 path, here reached only
                                        // when ZBZL is set.
                                        daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamef, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0362");
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                        if (sResponseData != "1")
                                        {
                                            textBox1.AppendText("写18C63-0362失败\r\n"); INIIO.saveLogInf("写18C63-0362失败");
                                        }
                                        else
                                        {
                                            INIIO.saveLogInf("写18C63-0362成功");
                                        }
                                    }
                                    catch { }
                                    try
                                    {
                                        daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamer, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0363");
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                        if (sResponseData != "1")
                                        {
                                            textBox1.AppendText("写18C63-0363失败\r\n"); INIIO.saveLogInf("写18C63-0363失败");
                                        }
                                        else
                                        {
                                            INIIO.saveLogInf("写18C63-0363成功");
                                        }
                                    }
                                    catch { }
                                }
                            }
                            // Area 5 sends only the front and back photos.
                            if (backdata.Area == 5 && upload.LWH)
                            {
                                //前位图
                                try
                                {
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamefront, zp1pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0360");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0360失败\r\n"); INIIO.saveLogInf("写18C63-0360失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0360成功");
                                    }
                                }
                                catch { }
                                try
                                {
                                    daLeiInter.dalei18C63 rn18C63 = new daLeiInter.dalei18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenameright, zp2pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0361");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                    if (sResponseData != "1")
                                    {
                                        textBox1.AppendText("写18C63-0361失败\r\n"); INIIO.saveLogInf("写18C63-0361失败");
                                    }
                                    else
                                    {
                                        INIIO.saveLogInf("写18C63-0361成功");
                                    }
                                }
                                catch { }
                            }
                        }
                        //海成平台上传
                        if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
                        {
                            // The hcinterface modes send four photos through CHK03, each tagged
                            // with a picture number from the station settings: FrontPictrueBh,
                            // BackPictureBh, ZbzlFrontPictureBh and ZbzlBackPictureBh go with
                            // filenamefront, filenameright, filenamef and filenamer. These run
                            // whatever the item flags are.
                            try
                            {
                                zalviTo.daleiCHK03 hcZPInf = new zalviTo.daleiCHK03(
                                    upload.LSH, stationinfdata.FrontPictrueBh, hcxh, usernow.name, filenamefront, daleicglsh, carTested.VIN, stationinfdata.Jyjgbh);
                                string sResponseData = "", ErrInf = "";
                                hcinterface.HCwriteCHK03(hcZPInf, out sResponseData, out ErrInf);
                                // Front and back success goes only to the log; a failure is also
                                // shown on screen.
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车前照片失败\r\n"); INIIO.saveLogInf("上传车前照片失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("上传车前照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.daleiCHK03 hcZPInf = new zalviTo.daleiCHK03(
                                    upload.LSH, stationinfdata.BackPictureBh, hcxh, usernow.name, filenameright, daleicglsh, carTested.VIN, stationinfdata.Jyjgbh);
                                string sResponseData = "", ErrInf = "";
                                hcinterface.HCwriteCHK03(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车后照片失败\r\n"); INIIO.saveLogInf("上传车后照片失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("上传车后照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                // For the two derived images, success as well as failure is shown
                                // in textBox1.
                                zalviTo.daleiCHK03 hcZPInf = new zalviTo.daleiCHK03(
                                    upload.LSH, stationinfdata.ZbzlFrontPictureBh, hcxh, usernow.name, filenamef, daleicglsh, carTested.VIN, stationinfdata.Jyjgbh);
                                string sResponseData = "", ErrInf = "";
                                hcinterface.HCwriteCHK03(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车身二维图照片失败\r\n"); INIIO.saveLogInf("上传车身二维图照片失败");
                                }
                                else
                                {
                                    textBox1.AppendText("上传车身二维图照片成功\r\n"); INIIO.saveLogInf("上传车身二维图照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.daleiCHK03 hcZPInf = new zalviTo.daleiCHK03(
                                    upload.LSH, stationinfdata.ZbzlBackPictureBh, hcxh, usernow.name, filenamer, daleicglsh, carTested.VIN, stationinfdata.Jyjgbh);
                                string sResponseData = "", ErrInf = "";
                                hcinterface.HCwriteCHK03(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车顶二维图照片失败\r\n"); INIIO.saveLogInf("上传车顶二维图照片失败");
                                }
                                else
                                {
                                    textBox1.AppendText("上传车顶二维图照片成功\r\n"); INIIO.saveLogInf("上传车顶二维图照片成功");
                                }
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                        {
                            try
                            {
                                // The new-style modes send the same four photos through CHK03_new,
                                // which takes only the serial number, picture number, hcxh, user
                                // name and path, with no daleicglsh, VIN or Jyjgbh.
                                zalviTo.CHK03_new hcZPInf = new zalviTo.CHK03_new(
                                    upload.LSH, stationinfdata.FrontPictrueBh, hcxh, usernow.name, filenamefront);
                                string sResponseData = "", ErrInf = "";
                                hcinterfaceNew.writeCHK03New(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车前照片失败\r\n"); INIIO.saveLogInf("上传车前照片失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("上传车前照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.CHK03_new hcZPInf = new zalviTo.CHK03_new(
                                    upload.LSH, stationinfdata.BackPictureBh, hcxh, usernow.name, filenameright);
                                string sResponseData = "", ErrInf = "";
                                hcinterfaceNew.writeCHK03New(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车后照片失败\r\n"); INIIO.saveLogInf("上传车后照片失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("上传车后照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.CHK03_new hcZPInf = new zalviTo.CHK03_new(
                                    upload.LSH, stationinfdata.ZbzlFrontPictureBh, hcxh, usernow.name, filenamef);
                                string sResponseData = "", ErrInf = "";
                                hcinterfaceNew.writeCHK03New(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车身二维图照片失败\r\n"); INIIO.saveLogInf("上传车身二维图照片失败");
                                }
                                else
                                {
                                    textBox1.AppendText("上传车身二维图照片成功\r\n"); INIIO.saveLogInf("上传车身二维图照片成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.CHK03_new hcZPInf = new zalviTo.CHK03_new(
                                    upload.LSH, stationinfdata.ZbzlBackPictureBh, hcxh, usernow.name, filenamer);
                                string sResponseData = "", ErrInf = "";
                                hcinterfaceNew.writeCHK03New(hcZPInf, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("上传车顶二维图照片失败\r\n"); INIIO.saveLogInf("上传车顶二维图照片失败");
                                }
                                else
                                {
                                    textBox1.AppendText("上传车顶二维图照片成功\r\n"); INIIO.saveLogInf("上传车顶二维图照片成功");
                                }
                            }
                            catch { }
                        }
                        #region
                        //信鼎照片上传
                        if (backdata.NetMode == netmode_新盾联网)
                        {
                            //前位图
                            try
                            {
                                // xinDunInter sends the same four 18C63 images as the
                                // daleiinterface Area 0/1 path, with the same time sources and
                                // codes, but without any check on Area or item flags.
                                xinDunInter.xd18C63 rn18C63 = new xinDunInter.xd18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamefront, zp1pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0360");
                                string sResponseData = "", ErrInf = "";
                                xdinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0360失败\r\n"); INIIO.saveLogInf("写18C63-0360失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0360成功");
                                }
                            }
                            catch { }
                            try
                            {
                                xinDunInter.xd18C63 rn18C63 = new xinDunInter.xd18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenameright, zp2pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0361");
                                string sResponseData = "", ErrInf = "";
                                xdinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0361失败\r\n"); INIIO.saveLogInf("写18C63-0361失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0361成功");
                                }
                            }
                            catch { }
                            //侧图
                            try
                            {
                                xinDunInter.xd18C63 rn18C63 = new xinDunInter.xd18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamef, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0362");
                                string sResponseData = "", ErrInf = "";
                                xdinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0362失败\r\n"); INIIO.saveLogInf("写18C63-0362失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0362成功");
                                }
                            }
                            catch { }
                            try
                            {
                                xinDunInter.xd18C63 rn18C63 = new xinDunInter.xd18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamer, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0363");
                                string sResponseData = "", ErrInf = "";
                                xdinterface.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0363失败\r\n"); INIIO.saveLogInf("写18C63-0363失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0363成功");
                                }
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_海成四川联网)
                        {
                            //前位图
                            try
                            {
                                // hcinterfacesc gets the same four images with the same codes and
                                // time stamps through its own HcSc18C63 class.
                                zalviTo.HcSc18C63 rn18C63 = new zalviTo.HcSc18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamefront, zp1pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0360");
                                string sResponseData = "", ErrInf = "";
                                hcinterfacesc.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0360失败\r\n"); INIIO.saveLogInf("写18C63-0360失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0360成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.HcSc18C63 rn18C63 = new zalviTo.HcSc18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenameright, zp2pssj.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0361");
                                string sResponseData = "", ErrInf = "";
                                hcinterfacesc.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0361失败\r\n"); INIIO.saveLogInf("写18C63-0361失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0361成功");
                                }
                            }
                            catch { }
                            //侧图
                            try
                            {
                                zalviTo.HcSc18C63 rn18C63 = new zalviTo.HcSc18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamef, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0362");
                                string sResponseData = "", ErrInf = "";
                                hcinterfacesc.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0362失败\r\n"); INIIO.saveLogInf("写18C63-0362失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0362成功");
                                }
                            }
                            catch { }
                            try
                            {
                                zalviTo.HcSc18C63 rn18C63 = new zalviTo.HcSc18C63(upload.LSH, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.CLHP, carTested.Hpzl, carTested.VIN, filenamer, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1", "0363");
                                string sResponseData = "", ErrInf = "";
                                hcinterfacesc.write18C63(rn18C63, out sResponseData, out ErrInf);
                                if (sResponseData != "1")
                                {
                                    textBox1.AppendText("写18C63-0363失败\r\n"); INIIO.saveLogInf("写18C63-0363失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写18C63-0363成功");
                                }
                            }
                            catch { }
                        }
                        //威科
                        if (backdata.NetMode == netmode_维柯联网)
                        {
                            try
                            {
                                // weikeInter gets two video-finish calls that differ only in the
                                // item code, "M11" and then "M12". The replies are not read, and
                                // the second call runs even if the first throws.
                                weikeInter.wkVedioStartAndFinish wkvideo = new weikeInter.wkVedioStartAndFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                                                        stationinfdata.Jyjgbh, carTested.Hpzl, carTested.CLHP, "0", "M11", "0");
                                string retCode = "", retMessage = "";
                                wkinterface.writeVideoFinish(wkvideo, out retCode, out retMessage);
                            }
                            catch { }
                            try
                            {
                                weikeInter.wkVedioStartAndFinish wkvideo = new weikeInter.wkVedioStartAndFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                                                        stationinfdata.Jyjgbh, carTested.Hpzl, carTested.CLHP, "0", "M12", "0");
                                string retCode = "", retMessage = "";
                                wkinterface.writeVideoFinish(wkvideo, out retCode, out retMessage);
                            }
                            catch { }
                        }
                        if (backdata.NetMode == netmode_宝辉联网)
                        {
                            // Four writePicture calls with codes "0001" to "0004" carry front,
                            // back, filenamef and filenamer. Only a retcode of exactly 1 counts as
                            // success, and a failure is shown as well as logged.
                            INIIO.saveLogInf("Start Send Picture");
                            try//前图
                            {
                                int retcode = -3;
                                string message = "";
                                bhinterface.writePicture(upload.LSH, carTested.Jccs, "0001",
                                                                          filenamefront, out retcode, out message);
                                if (retcode != 1)
                                {
                                    textBox1.AppendText("写00C63-0001失败\r\n"); INIIO.saveLogInf("写00C63-0001失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写00C63-0001成功");
                                }
                            }
                            catch { }
                            try
                            {
                                int retcode = -3;
                                string message = "";
                                bhinterface.writePicture(upload.LSH, carTested.Jccs, "0002",
                                                                          filenameright, out retcode, out message);

                                if (retcode != 1)
                                {
                                    textBox1.AppendText("写00C63-0002失败\r\n"); INIIO.saveLogInf("写00C63-0002失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写00C63-0002成功");
                                }
                            }
                            catch { }
                            try
                            {
                                int retcode = -3;
                                string message = "";
                                bhinterface.writePicture(upload.LSH, carTested.Jccs, "0003",
                                                                          filenamef, out retcode, out message);
                                if (retcode != 1)
                                {
                                    textBox1.AppendText("写00C63-0003失败\r\n"); INIIO.saveLogInf("写00C63-0003失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写00C63-0003成功");
                                }
                            }
                            catch { }
                            try
                            {
                                int retcode = -3;
                                string message = "";
                                bhinterface.writePicture(upload.LSH, carTested.Jccs, "0004",
                                                                          filenamer, out retcode, out message);
                                if (retcode != 1)
                                {
                                    textBox1.AppendText("写00C63-0004失败\r\n"); INIIO.saveLogInf("写00C63-0004失败");
                                }
                                else
                                {
                                    INIIO.saveLogInf("写00C63-0004成功");
                                }
                            }
                            catch { }
                        }
                        // Finish messages for the outline item, sent after all photos. For most
                        // platforms the reply is not read.
                        if (upload.LWH)
                        {
                            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网)
                            {
                                try
                                {
                                    // The daleiinterface modes send projectFinish with the full
                                    // CLID and Outlinegwbh, then 18J12 with item "M1" and "1". The
                                    // two sit in separate tries, so the second goes out even if
                                    // the first throws.
                                    daLeiInter.projectFinish prjf = new daLeiInter.projectFinish(carTested.CLID, stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                                try
                                {
                                    dalei18J12 rn18J12 = new dalei18J12(carTested.CLID, carTested.CLHP, carTested.Hpzl,
                                    carTested.VIN, "M1", stationinfdata.Jcxdh, "1");
                                    string sResponseData = "", ErrInf = "";
                                    daleiinterface.write18J12(rn18J12, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_中航联网)
                            {
                                try
                                {
                                    // zhInter's finish message takes the CLID prefix, the station
                                    // and plate data and Outlinegwbh, stamped with the current
                                    // time.
                                    zhInter.ZhprojectFinish prjf = new zhInter.ZhprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                       stationinfdata.Jyjgbh,
                                       stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                       "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    zhinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安车联网)
                            {
                                try
                                {
                                    // acInter and, below, acNewInter send the same finish layout
                                    // as zhInter.
                                    acInter.AcprojectFinish prjf = new acInter.AcprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                        
                                                   stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    acinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安车V60)
                            {
                                try
                                {
                                    acNewInter.AcprojectFinish prjf = new acNewInter.AcprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                        
                                                   stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    acnewinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_新力源联网)
                            {
                                try
                                {
                                    XlyprojectFinish prjf = new XlyprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                  stationinfdata.Jyjgbh,
                                                  stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                                  "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    xlyinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安徽联网)
                            {
                                try
                                {
                                    // anhuiInter's finish has no Jyjgbh, and the request and reply
                                    // are echoed to textBox1.
                                    anhuiInter.AhprojectFinish prjf = new anhuiInter.AhprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    diaplay_textBox(textBox1, "发送外廓检测项目结束\r\n");
                                    string sResponseData = "", ErrInf = "";
                                    ahinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                    diaplay_textBox(textBox1, "返回：code=" + sResponseData + ";message=" + ErrInf + "\r\n");
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_万国联网)
                            {
                                // Area 3 again selects the "hn" variant of the call.
                                if (backdata.Area == 3)
                                {
                                    try
                                    {
                                        wgInter.wgprojectFinish prjf = new wgInter.wgprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                              
                                                            stationinfdata.Jyjgbh,
                                                            stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                                            "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string sResponseData = "", ErrInf = "";
                                        wginterface.writeProjectFinishhn(prjf, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        wgInter.wgprojectFinish prjf = new wgInter.wgprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                              
                                               stationinfdata.Jyjgbh,
                                               stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                               "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string sResponseData = "", ErrInf = "";
                                        wginterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                            }
                            if (backdata.NetMode == netmode_新盾联网)
                            {
                                try
                                {
                                    // xinDunInter closes the outline item only with 18J12, using
                                    // the full CLID.
                                    xinDunInter.xd18J12 rn18J12 = new xinDunInter.xd18J12(carTested.CLID, carTested.CLHP, carTested.Hpzl,
                                    carTested.VIN, "M1", stationinfdata.Jcxdh, "1");
                                    string sResponseData = "", ErrInf = "";
                                    xdinterface.write18J12(rn18J12, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_海成四川联网)
                            {
                                try
                                {
                                    // hcinterfacesc closes the item with 18C58, using the same
                                    // fields as the other finish messages.
                                    zalviTo.HcSc18C58 prjf = new zalviTo.HcSc18C58(carTested.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfacesc.write18C58(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_上饶源丰)
                            {
                                try
                                {
                                    // netmode_上饶源丰 appears only here: the 18W58 finish, with "M1"
                                    // passed in two places, is the one message this method sends
                                    // to it.
                                    shangRaoInter.sr18W58 sr18w58 = new shangRaoInter.sr18W58(carTested.CLID.Split(new char[] { '_' })[0],
                              
                                               stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "M1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "M1");
                                    string sResponseData = "", ErrInf = "";
                                    srinterface.write18W58(sr18w58,
                                                   out sResponseData,
                                                   out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_维柯联网)
                            {
                                try
                                {
                                    // weikeInter's finish carries no item code, only the CLID
                                    // prefix, test count, plate data, VIN and the current time.
                                    weikeInter.wkStartAndFinish wkfinish =
                                        new weikeInter.wkStartAndFinish(carTested.CLID.Split(new char[] { '_' })[0], carTested.Jccs,
                                                                        carTested.Hpzl, carTested.CLHP, carTested.VIN,
                                                                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string retCode = "", retMessage = "";
                                    wkinterface.writeFinish(wkfinish, out retCode, out retMessage);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_广西联网)
                            {
                                try
                                {
                                    // gxlzInter's finish takes only the CLID prefix, line number,
                                    // test count, Outlinegwbh and the item code.
                                    gxlzInter.gxprojectFinish sr18w58 = new gxlzInter.gxprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jcxdh, carTested.Jccs, stationinfdata.Outlinegwbh, "M1");
                                    string sResponseData = "", ErrInf = "";
                                    gxinterface.writeProjectFinish(sr18w58, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网)
                            {
                                try
                                {
                                    // The CHK11 finish goes only to the two hcinterface modes; the
                                    // hcinterfaceNew modes get no finish message in this method.
                                    zalviTo.HCCHK11 HCSR = new zalviTo.HCCHK11(carTested.CLID.Split(new char[] { '_' })[0],
                              
                                                     stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    hcinterface.HCwriteCHK11(HCSR,
                                                   out sResponseData,
                                                   out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_宝辉联网)
                            {
                                try
                                {
                                    int retcode = -3;
                                    string message = "";
                                    // The third argument is empty for the outline item; the mass
                                    // finish below may fill it.
                                    bhinterface.writeProjectfinish(carTested.CLID.Split(new char[] { '_' })[0], "M1", "", out retcode, out message);
                                }
                                catch { }
                            }
                        }
                        // Finish messages for the mass item, in a separate block so a record with
                        // both flags gets both sets. Some platforms, such as gxlzInter and
                        // hcinterface, get only the outline finish. This block needs only ZBZL,
                        // not a non-empty ZCZBZL.
                        if (upload.ZBZL)
                        {
                            if (backdata.NetMode == netmode_大雷联网 || backdata.carinf == 5 || backdata.NetMode == netmode_成都联网 || backdata.NetMode == netmode_海成大雷成都联网)
                            {
                                // Area 10 closes the mass item as "M2", every other area as "Z1";
                                // both use Outlinegwbh.
                                if (backdata.Area == 10)
                                {
                                    try
                                    {
                                        daLeiInter.projectFinish prjf = new daLeiInter.projectFinish(
                                            carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl,
                                            carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "M2", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                                else
                                {
                                    try
                                    {
                                        daLeiInter.projectFinish prjf = new daLeiInter.projectFinish(
                                            carTested.CLID, stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl,
                                            carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh, "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        string sResponseData = "", ErrInf = "";
                                        daleiinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                    }
                                    catch { }
                                }
                            }

                            if (backdata.NetMode == netmode_安车联网)
                            {
                                try
                                {
                                    // acInter, acNewInter and Xly close the mass item with "Z1"
                                    // and still pass Outlinegwbh.
                                    acInter.AcprojectFinish prjf = new acInter.AcprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                   stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    acinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安车V60)
                            {
                                try
                                {
                                    acNewInter.AcprojectFinish prjf = new acNewInter.AcprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                   stationinfdata.Jyjgbh,
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    acnewinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_新力源联网)
                            {
                                try
                                {
                                    XlyprojectFinish prjf = new XlyprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                                  stationinfdata.Jyjgbh,
                                                   stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    xlyinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_安徽联网)
                            {
                                try
                                {
                                    // anhuiInter passes Zbzlgwbh here, where the other platforms
                                    // in this block pass Outlinegwbh.
                                    anhuiInter.AhprojectFinish prjf = new anhuiInter.AhprojectFinish(carTested.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Zbzlgwbh,
                                        "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    diaplay_textBox(textBox1, "发送整备质量检测项目结束\r\n");
                                    string sResponseData = "", ErrInf = "";
                                    ahinterface.writeProjectFinish(prjf, out sResponseData, out ErrInf);
                                    diaplay_textBox(textBox1, "返回：code=" + sResponseData + ";message=" + ErrInf + "\r\n");
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_宝辉联网)
                            {
                                try
                                {
                                    int retcode = -3;
                                    string message = "";
                                    // The third argument is "挂车" when carTested.CLLX contains the
                                    // letter "B", otherwise empty.
                                    bhinterface.writeProjectfinish(carTested.CLID.Split(new char[] { '_' })[0], "Z1", carTested.CLLX.Contains("B") ? "挂车" : "", out retcode, out message);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_新盾联网)
                            {
                                try
                                {
                                    // Same 18J12 message as for the outline item, with "Z1"
                                    // instead of "M1".
                                    xinDunInter.xd18J12 rn18J12 = new xinDunInter.xd18J12(carTested.CLID, carTested.CLHP, carTested.Hpzl,
                                    carTested.VIN, "Z1", stationinfdata.Jcxdh, "1");
                                    string sResponseData = "", ErrInf = "";
                                    xdinterface.write18J12(rn18J12, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                            if (backdata.NetMode == netmode_海成四川联网)
                            {
                                try
                                {
                                    zalviTo.HcSc18C58 prjf = new zalviTo.HcSc18C58(carTested.CLID.Split(new char[] { '_' })[0],
                                        stationinfdata.Jyjgbh, stationinfdata.Jcxdh, carTested.Jccs, carTested.Hpzl, carTested.CLHP, carTested.VIN, stationinfdata.Outlinegwbh,
                                        "Z1", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    string sResponseData = "", ErrInf = "";
                                    hcinterfacesc.write18C58(prjf, out sResponseData, out ErrInf);
                                }
                                catch { }
                            }
                        }
                        //检测结果数据上传
                        #endregion
                        #region
                        if (backdata.NetMode == netmode_海成联网 || backdata.NetMode == netmode_海成大雷新疆联网 || backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                        {
                            // For the four hcinterface modes, the platform's judgement is read
                            // back, copied into upload, shown in the result panels and saved with
                            // vcmlogin.saveCarDetect. The whole read-back sits in one try with an
                            // empty catch, so a failed query is silent apart from the hccode
                            // message.
                            try
                            {
                                string hcsuccess, hccode;
                                DataTable readdata = null;
                                // The two new-style modes query hcinterfaceNew by the CLID prefix
                                // alone; the other two query hcinterface with daleicglsh as well.
                                if (backdata.NetMode == netmode_海成大雷成都联网 || backdata.NetMode == netmode_海成成都联网)
                                {
                                    readdata = hcinterfaceNew.GetTestResultNew(upload.CLID.Split(new char[] { '_' })[0], out hcsuccess, out hccode);
                                    // A result counts only when hcsuccess is "1" and a table came
                                    // back; otherwise hccode is shown and logged.
                                    if (hcsuccess == "1" && readdata != null)
                                    {
                                        // Each row is processed in full, so later rows overwrite
                                        // fields set by earlier ones and save the record again,
                                        // and the last row that gets through decides. findres
                                        // turns true at the start of a row, so only an empty
                                        // table, not a failing row, brings the "no result"
                                        // message.
                                        bool findres = false;
                                        if (readdata.Rows.Count > 0)
                                            for (int i = 0; i < readdata.Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    findres = true;
                                                    // Each code is spelled out in the message: "2" as
                                                    // 不合格, "1" as 合格, anything else, an empty code
                                                    // included, as 未检.
                                                    string msg = "长度判定:" + (readdata.Rows[i]["ccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ccpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "宽度判定:" + (readdata.Rows[i]["ckpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ckpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "高度判定:" + (readdata.Rows[i]["cgpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cgpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "外廓尺寸判定:" + (readdata.Rows[i]["cwkccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cwkccpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "整备质量判定:" + (readdata.Rows[i]["zbzlpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["zbzlpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "\r\n";
                                                    textBox1.AppendText("读取数据成功:" + msg + "\r\n");
                                                    INIIO.saveLogInf("读取数据成功:" + msg + "\r\n");
                                                    //获取外廓尺寸结果
                                                    if (upload.LWH)
                                                    {
                                                        //长、宽、高
                                                        string allmessage = readdata.Rows[i]["cwkccpdsm"].ToString();
                                                        // cwkccpdsm must have at least six comma-separated
                                                        // parts, taken in the order of the variables below.
                                                        // Fewer parts throw on the index; the row's catch
                                                        // reports it, and that row is not saved.
                                                        string[] msgs = allmessage.Split(new char[] { ',' });
                                                        string clz = msgs[0];//长值
                                                        string cpc = msgs[1];//长谱差
                                                        string kz = msgs[2];//宽值
                                                        string kpc = msgs[3];//宽谱差
                                                        string gz = msgs[4];//高值
                                                        string gpc = msgs[5];//高谱差
                                                        // Each difference is cut at its first '(' and
                                                        // stripped of its label and "mm"; the ratio, cut the
                                                        // same way and stripped of "误差比", is added in
                                                        // parentheses. Example: "长误差值12mm(x)" and
                                                        // "误差比0.5%(y)" give "12(0.5%)".
                                                        upload.LENGTHWC = clz.Split(new char[] { '(' })[0].Replace("长误差值", "").Replace("mm", "") + "(" + cpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        upload.WIDTHWC = kz.Split(new char[] { '(' })[0].Replace("宽误差值", "").Replace("mm", "") + "(" + kpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        upload.HEIGHTWC = gz.Split(new char[] { '(' })[0].Replace("高误差值", "").Replace("mm", "") + "(" + gpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        // An unknown code becomes an empty verdict here
                                                        // rather than 未检. An empty verdict is not "不合格", so
                                                        // it does not fail the record in the overall check
                                                        // below.
                                                        upload.LENGTHPD = readdata.Rows[i]["ccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ccpd"].ToString() == "1" ? "合格" : "");
                                                        upload.WIDTHPD = readdata.Rows[i]["ckpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ckpd"].ToString() == "1" ? "合格" : "");
                                                        upload.HEIGHTPD = readdata.Rows[i]["cgpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cgpd"].ToString() == "1" ? "合格" : "");
                                                        // Only code "2" paints yellow with ×; "1" and any
                                                        // other code paint lime with √. This branch shows
                                                        // the stored LENGTHBZ, WIDTHBZ and HEIGHTBZ, since
                                                        // it does not replace them.
                                                        if (readdata.Rows[i]["ccpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelLengthbz, this.panelLengthbz, upload.LENGTHBZ, Color.Yellow);
                                                            Msg(this.labelLenthpd, this.panelLenthpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelLengthbz, this.panelLengthbz, upload.LENGTHBZ, Color.Lime);
                                                            Msg(this.labelLenthpd, this.panelLenthpd, "√", Color.Lime);
                                                        }
                                                        if (readdata.Rows[i]["ckpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelWidthbz, this.panelWidthbz, upload.WIDTHBZ, Color.Yellow);
                                                            Msg(this.labelWidthpd, this.panelWidthpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelWidthbz, this.panelWidthbz, upload.WIDTHBZ, Color.Lime);
                                                            Msg(this.labelWidthpd, this.panelWidthpd, "√", Color.Lime);
                                                        }
                                                        if (readdata.Rows[i]["cgpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelHeightbz, this.panelHeightbz, upload.HEIGHTBZ, Color.Yellow);
                                                            Msg(this.labelHeightpd, this.panelHeightpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelHeightbz, this.panelHeightbz, upload.HEIGHTBZ, Color.Lime);
                                                            Msg(this.labelHeightpd, this.panelHeightpd, "√", Color.Lime);
                                                        }
                                                    }
                                                    //后栏高度
                                                    if (upload.LB)
                                                    {
                                                        // LBBZ takes hxnbgd even when the explanation below
                                                        // is empty.
                                                        upload.LBBZ = readdata.Rows[i]["hxnbgd"].ToString();
                                                        if (readdata.Rows[i]["hxnbgdpdsm"].ToString() != "")
                                                        {
                                                            string hlallmessage = readdata.Rows[i]["hxnbgdpdsm"].ToString();
                                                            // hxnbgdpdsm must have at least two comma-separated
                                                            // parts, value then ratio, trimmed the same way as
                                                            // the dimension texts.
                                                            string[] hlmsgs = hlallmessage.Split(new char[] { ',' });
                                                            string hlz = hlmsgs[0];
                                                            string hlpc = hlmsgs[1];
                                                            upload.LBWC = hlz.Split(new char[] { '(' })[0].Replace("货箱栏板高度误差值", "").Replace("mm", "") + "(" + hlpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                            // The one difference is doubled around '/':
                                                            // "5(0.4%)" becomes "5(0.4%)/5(0.4%)".
                                                            upload.LBWC = upload.LBWC + "/" + upload.LBWC;
                                                            upload.LBPD = readdata.Rows[i]["hxnbgdpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["hxnbgdpd"].ToString() == "1" ? "合格" : "");
                                                            if (readdata.Rows[i]["hxnbgdpd"].ToString() == "2")
                                                            {
                                                                // The panel shows the stored LBLEFT value, coloured
                                                                // by the read-back code.
                                                                Msg(this.labelLB, this.panelLB, upload.LBLEFT, Color.Yellow);
                                                            }
                                                            else
                                                            {
                                                                Msg(this.labelLB, this.panelLB, upload.LBLEFT, Color.Lime);
                                                            }
                                                        }
                                                    }
                                                    //围栏数据上传
                                                    if (upload.ZJ)
                                                    {
                                                        if (readdata.Rows[i]["zjpd"].ToString() != "")
                                                        {
                                                            // YL4 is rebuilt from its first three ';'-separated
                                                            // parts plus the verdict, and anything after those
                                                            // parts is dropped: "a;b;c;d;e" with code "1"
                                                            // becomes "a;b;c;合格". A YL4 with fewer than three
                                                            // parts throws here, and the row is not saved.
                                                            string[] zhalan = upload.YL4.Split(new char[] { ';' });
                                                            string zhalanvalue = readdata.Rows[i]["zjpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["zjpd"].ToString() == "1" ? "合格" : "");
                                                            upload.YL4 = zhalan[0] + ";" + zhalan[1] + ";" + zhalan[2] + ";" + zhalanvalue;
                                                        }
                                                    }
                                                    //整备质量
                                                    if (upload.ZBZL)
                                                    {
                                                        // In this branch only the mass colours change.
                                                        // QYCZBZL and GCZBZL stay as stored, so the overall
                                                        // check below reads the stored GCZBZL.
                                                        if (readdata.Rows[i]["zbzlpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelRMbz, this.panelRMbz, upload.QYCZBZL, Color.Yellow);
                                                            Msg(this.labelRMpd, this.panelRMpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelRMbz, this.panelRMbz, upload.QYCZBZL, Color.Lime);
                                                            Msg(this.labelRMpd, this.panelRMpd, "√", Color.Lime);
                                                        }
                                                    }
                                                    // The overall verdict fails when any dimension is
                                                    // "不合格" or GCZBZL contains "不合格" anywhere; otherwise
                                                    // it passes, even with empty verdicts. Example: all
                                                    // three "合格" with GCZBZL "15(0.8%);不合格" gives PDJG
                                                    // "不合格".
                                                    if (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格" || upload.GCZBZL.Contains("不合格"))
                                                    {
                                                        upload.PDJG = "不合格";
                                                    }
                                                    else
                                                    {
                                                        upload.PDJG = "合格";
                                                    }
                                                    textBox1.AppendText("数据返回结论:" + upload.PDJG + "\r\n");
                                                    INIIO.saveLogInf("数据返回结论:" + upload.PDJG + "\r\n");
                                                    // saveCarDetect writes the changed record back; its
                                                    // result only goes to the log.
                                                    if (vcmlogin.saveCarDetect(upload))
                                                        INIIO.saveLogInf("更新检测数据成功\r\n");
                                                    else INIIO.saveLogInf("更新检测数据失败\r\n");
                                                }
                                                catch (Exception er)
                                                {
                                                    textBox1.AppendText("读取结论发生异常:" + er.Message + "\r\n");
                                                    INIIO.saveLogInf("读取结论发生异常:" + er.Message + "\r\n");
                                                }
                                            }
                                        if (!findres)
                                            textBox1.AppendText("没有读取到相关结果数据\r\n");
                                    }
                                    else
                                    {
                                        textBox1.AppendText("从平台读取检测数据失败:" + hccode + "\r\n");
                                        INIIO.saveLogInf("从平台读取检测数据失败:" + hccode);
                                    }
                                }
                                else
                                {
                                    // The older query passes daleicglsh with the CLID prefix;
                                    // success needs the same "1" and a non-null table.
                                    readdata = hcinterface.HCGetTestResultByHc(daleicglsh, upload.CLID.Split(new char[] { '_' })[0], out hcsuccess, out hccode);
                                    if (hcsuccess == "1" && readdata != null)
                                    {

                                        bool findres = false;
                                        if (readdata.Rows.Count > 0)
                                            for (int i = 0; i < readdata.Rows.Count; i++)
                                            {
                                                try
                                                {
                                                    findres = true;
                                                    string msg = "长度判定:" + (readdata.Rows[i]["ccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ccpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "宽度判定:" + (readdata.Rows[i]["ckpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ckpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "高度判定:" + (readdata.Rows[i]["cgpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cgpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "外廓尺寸判定:" + (readdata.Rows[i]["cwkccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cwkccpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "整备质量判定:" + (readdata.Rows[i]["zbzlpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["zbzlpd"].ToString() == "1" ? "合格" : "未检"))
                                                        + "\r\n";
                                                    textBox1.AppendText("读取数据成功:" + msg + "\r\n");
                                                    INIIO.saveLogInf("读取数据成功:" + msg + "\r\n");
                                                    //获取外廓尺寸结果
                                                    if (upload.LWH)
                                                    {
                                                        //长、宽、高
                                                        string allmessage = readdata.Rows[i]["cwkccpdsm"].ToString();
                                                        string[] msgs = allmessage.Split(new char[] { ',' });
                                                        string clz = msgs[0];//长值
                                                        string cpc = msgs[1];//长谱差
                                                        string kz = msgs[2];//宽值
                                                        string kpc = msgs[3];//宽谱差
                                                        string gz = msgs[4];//高值
                                                        string gpc = msgs[5];//高谱差
                                                        // This branch also replaces the three limit fields
                                                        // with the platform's cwkc, cwkk and cwkg values
                                                        // followed by ';', so a later Split(';')[0] returns
                                                        // the bare value.
                                                        upload.LENGTHBZ = readdata.Rows[i]["cwkc"].ToString() + ";";   //长值
                                                        upload.WIDTHBZ = readdata.Rows[i]["cwkk"].ToString() + ";";
                                                        upload.HEIGHTBZ = readdata.Rows[i]["cwkg"].ToString() + ";";
                                                        // Same trimming as in the other branch: label, "mm"
                                                        // and everything from '(' are removed, and the ratio
                                                        // is added in parentheses.
                                                        upload.LENGTHWC = clz.Split(new char[] { '(' })[0].Replace("长误差值", "").Replace("mm", "") + "(" + cpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        upload.WIDTHWC = kz.Split(new char[] { '(' })[0].Replace("宽误差值", "").Replace("mm", "") + "(" + kpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        upload.HEIGHTWC = gz.Split(new char[] { '(' })[0].Replace("高误差值", "").Replace("mm", "") + "(" + gpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                        upload.LENGTHPD = readdata.Rows[i]["ccpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ccpd"].ToString() == "1" ? "合格" : "");
                                                        upload.WIDTHPD = readdata.Rows[i]["ckpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["ckpd"].ToString() == "1" ? "合格" : "");
                                                        upload.HEIGHTPD = readdata.Rows[i]["cgpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["cgpd"].ToString() == "1" ? "合格" : "");
                                                        if (readdata.Rows[i]["ccpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelLengthbz, this.panelLengthbz, upload.LENGTHBZ, Color.Yellow);
                                                            Msg(this.labelLenthpd, this.panelLenthpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelLengthbz, this.panelLengthbz, upload.LENGTHBZ, Color.Lime);
                                                            Msg(this.labelLenthpd, this.panelLenthpd, "√", Color.Lime);
                                                        }
                                                        if (readdata.Rows[i]["ckpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelWidthbz, this.panelWidthbz, upload.WIDTHBZ, Color.Yellow);
                                                            Msg(this.labelWidthpd, this.panelWidthpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelWidthbz, this.panelWidthbz, upload.WIDTHBZ, Color.Lime);
                                                            Msg(this.labelWidthpd, this.panelWidthpd, "√", Color.Lime);
                                                        }
                                                        if (readdata.Rows[i]["cgpd"].ToString() == "2")
                                                        {
                                                            Msg(this.labelHeightbz, this.panelHeightbz, upload.HEIGHTBZ, Color.Yellow);
                                                            Msg(this.labelHeightpd, this.panelHeightpd, "×", Color.Yellow);
                                                        }
                                                        else
                                                        {
                                                            Msg(this.labelHeightbz, this.panelHeightbz, upload.HEIGHTBZ, Color.Lime);
                                                            Msg(this.labelHeightpd, this.panelHeightpd, "√", Color.Lime);
                                                        }
                                                    }
                                                    //后栏高度
                                                    if (upload.LB)
                                                    {
                                                        upload.LBBZ = readdata.Rows[i]["hxnbgd"].ToString();
                                                        if (readdata.Rows[i]["hxnbgdpdsm"].ToString() != "")
                                                        {
                                                            string hlallmessage = readdata.Rows[i]["hxnbgdpdsm"].ToString();
                                                            string[] hlmsgs = hlallmessage.Split(new char[] { ',' });
                                                            string hlz = hlmsgs[0];
                                                            string hlpc = hlmsgs[1];
                                                            upload.LBWC = hlz.Split(new char[] { '(' })[0].Replace("货箱栏板高度误差值", "").Replace("mm", "") + "(" + hlpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ")";
                                                            upload.LBWC = upload.LBWC + "/" + upload.LBWC;
                                                            upload.LBPD = readdata.Rows[i]["hxnbgdpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["hxnbgdpd"].ToString() == "1" ? "合格" : "");
                                                            if (readdata.Rows[i]["hxnbgdpd"].ToString() == "2")
                                                            {
                                                                Msg(this.labelLB, this.panelLB, upload.LBLEFT, Color.Yellow);
                                                            }
                                                            else
                                                            {
                                                                Msg(this.labelLB, this.panelLB, upload.LBLEFT, Color.Lime);
                                                            }
                                                        }
                                                    }
                                                    //围栏数据上传
                                                    if (upload.ZJ)
                                                    {
                                                        if (readdata.Rows[i]["zjpd"].ToString() != "")
                                                        {
                                                            string[] zhalan = upload.YL4.Split(new char[] { ';' });
                                                            string zhalanvalue = readdata.Rows[i]["zjpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["zjpd"].ToString() == "1" ? "合格" : "");
                                                            upload.YL4 = zhalan[0] + ";" + zhalan[1] + ";" + zhalan[2] + ";" + zhalanvalue;
                                                        }
                                                    }
                                                    //整备质量
                                                    if (upload.ZBZL)
                                                    {
                                                        // This branch refreshes the mass data too: QYCZBZL
                                                        // from zbzl and, when zbzlpdsm is set, GCZBZL
                                                        // rebuilt in the "text;verdict" shape that the mass
                                                        // uploads split on.
                                                        upload.QYCZBZL = readdata.Rows[i]["zbzl"].ToString();
                                                        if (readdata.Rows[i]["zbzlpdsm"].ToString() != "")
                                                        {
                                                            string allmessage = readdata.Rows[i]["zbzlpdsm"].ToString();
                                                            string[] msgs = allmessage.Split(new char[] { ',' });
                                                            string zbzl = msgs[0];
                                                            string zbpc = msgs[1];
                                                            // Example: "整备质量误差值15kg(x)" and "误差比0.8%(y)" with
                                                            // zbzlpd "2" give "15(0.8%);不合格"; an unknown code
                                                            // leaves the part after ';' empty.
                                                            upload.GCZBZL = zbzl.Split(new char[] { '(' })[0].Replace("整备质量误差值", "").Replace("kg", "") + "(" + zbpc.Split(new char[] { '(' })[0].Replace("误差比", "") + ");" + (readdata.Rows[i]["zbzlpd"].ToString() == "2" ? "不合格" : (readdata.Rows[i]["zbzlpd"].ToString() == "1" ? "合格" : ""));
                                                            if (readdata.Rows[i]["zbzlpd"].ToString() == "2")
                                                            {
                                                                Msg(this.labelRMbz, this.panelRMbz, upload.QYCZBZL, Color.Yellow);
                                                                Msg(this.labelRMpd, this.panelRMpd, "×", Color.Yellow);
                                                            }
                                                            else
                                                            {
                                                                Msg(this.labelRMbz, this.panelRMbz, upload.QYCZBZL, Color.Lime);
                                                                Msg(this.labelRMpd, this.panelRMpd, "√", Color.Lime);
                                                            }
                                                        }
                                                    }
                                                    // Same overall check as in the other branch, but
                                                    // GCZBZL may now be the freshly rebuilt value.
                                                    if (upload.LENGTHPD == "不合格" || upload.WIDTHPD == "不合格" || upload.HEIGHTPD == "不合格" || upload.GCZBZL.Contains("不合格"))
                                                    {
                                                        upload.PDJG = "不合格";
                                                    }
                                                    else
                                                    {
                                                        upload.PDJG = "合格";
                                                    }
                                                    textBox1.AppendText("数据返回结论:" + upload.PDJG + "\r\n");
                                                    INIIO.saveLogInf("数据返回结论:" + upload.PDJG + "\r\n");
                                                    if (vcmlogin.saveCarDetect(upload))
                                                        INIIO.saveLogInf("更新检测数据成功\r\n");
                                                    else INIIO.saveLogInf("更新检测数据失败\r\n");
                                                }
                                                catch (Exception er)
                                                {
                                                    textBox1.AppendText("读取结论发生异常:" + er.Message + "\r\n");
                                                    INIIO.saveLogInf("读取结论发生异常:" + er.Message + "\r\n");
                                                }
                                            }
                                        if (!findres)
                                            textBox1.AppendText("没有读取到相关结果数据\r\n");
                                    }
                                    else
                                    {
                                        textBox1.AppendText("从平台读取检测数据失败:" + hccode + "\r\n");
                                        INIIO.saveLogInf("从平台读取检测数据失败:" + hccode);
                                    }
                                }
                            }
                            catch { }
                        }
                        #endregion    
                        //通知屏幕关车
                        if (ledconfigdata.IsShowAfterUpload)
                        {
                            // Runs only when ledconfigdata.IsShowAfterUpload is set. The first
                            // object that is not null among ledcontrol, ledOfTongji, ledoffst and
                            // ledyw is written, in that order. The numeric arguments are passed
                            // through as given.
                            if (ledcontrol != null)
                            {
                                if (backdata.Ledxh == LED_yangbang)
                                {
                                    // IsDisplayResult 1 shows the outcome; any other value shows
                                    // the idle text.
                                    if (backdata.IsDisplayResult == 1)
                                    {
                                        ledcontrol.led_clear(0x00, 32, 32, 32, 8);
                                        Thread.Sleep(200);
                                        // Area 4 prints the pass line only when all three verdicts
                                        // are "合格", so a record without outline verdicts prints
                                        // the fail line. Other areas print a fixed prompt.
                                        if (backdata.Area == 4)
                                        {
                                            if (upload.LENGTHPD == "合格" && upload.WIDTHPD == "合格" && upload.HEIGHTPD == "合格")
                                                ledcontrol.led_display("　车辆检测合格　", 0x00, 0, 32, 32, 0, 0, 0, 0, 1, 0x04, 10);
                                            else
                                                ledcontrol.led_display("车辆检测不合格　", 0x00, 0, 32, 32, 0, 0, 0, 0, 1, 0x04, 10);
                                        }
                                        else
                                        {
                                            ledcontrol.led_display("测量完毕，请过车", 0x00, 0, 32, 32, 0, 0, 0, 0, 1, 0x04, 10);
                                        }
                                        Thread.Sleep(200);
                                        // The second line depends on the item flags: outline only,
                                        // outline plus mass, or, in every other case, just the
                                        // mass. netmode_万国联网 adds each verdict after its value.
                                        if (upload.LWH && !upload.ZBZL)
                                        {
                                            if (backdata.NetMode == netmode_万国联网)
                                                ledcontrol.led_display("长度:" + upload.LENGTH + "mm" + upload.LENGTHPD + "，宽度:" + upload.WIDTH + "mm" + upload.WIDTHPD + "，高度:" + upload.HEIGHT + "mm" + upload.HEIGHTPD, 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x00, 0x04);
                                            else
                                                ledcontrol.led_display("长度:" + upload.LENGTH + "mm" + "宽度:" + upload.WIDTH + "mm " + "高度:" + upload.HEIGHT + "mm", 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x00, 0x04);
                                        }
                                        else if (upload.LWH && upload.ZBZL)
                                        {
                                            // The mass verdict is GCZBZL's part after ';'. Without
                                            // a ';' this throws outside any inner try, and the run
                                            // ends in the outer catch before the upload flag is
                                            // set.
                                            if (backdata.NetMode == netmode_万国联网)
                                                ledcontrol.led_display("长度:" + upload.LENGTH + "mm" + upload.LENGTHPD + "，宽度:" + upload.WIDTH + "mm" + upload.WIDTHPD + "，高度:" + upload.HEIGHT + "mm"+ upload.HEIGHTPD+"，整备:"+upload.ZCZBZL+"kg"+upload.GCZBZL.Split(new char[]{';'})[1].ToString(), 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x00, 0x04);
                                            else
                                                ledcontrol.led_display("长度:" + upload.LENGTH + "mm" + "宽度:" + upload.WIDTH + "mm " + "高度:" + upload.HEIGHT + "mm 整备:" + upload.ZCZBZL + "kg", 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x00, 0x04);
                                        }
                                        else
                                            ledcontrol.led_display("质量:" + upload.ZCZBZL + "kg", 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x00, 0x04);
                                    }
                                    else
                                    {
                                        // Idle text in two lines, 400 ms apart.
                                        ledcontrol.led_display("车辆外廓尺寸测量", 0x00, 0, 32, 32, 0, 0, 0, 0, 1, 0x04, 10);
                                        Thread.Sleep(400);
                                        ledcontrol.led_display("　　欢迎参检　　", 0x00, 32, 32, 32, 0, 0, 0, 0, 0x03, 0x01, 0x04);
                                    }
                                }
                                else
                                {
                                    if (backdata.IsDisplayResult == 1)
                                    {
                                        Thread.Sleep(200);
                                        // With outline data the line is length, width and height
                                        // joined by "x", for example "4500x1800x1500"; otherwise
                                        // it is the mass in kg.
                                        if (upload.LWH)
                                            ledcontrol.led_displayOfWk(upload.LENGTH + "x" + upload.WIDTH + "x" + upload.HEIGHT, 0x00, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                        else
                                        {
                                            ledcontrol.led_displayOfWk("质量:" + upload.ZCZBZL + "kg", 0x00, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                        }
                                    }
                                    else
                                    {
                                        ledcontrol.led_displayOfWk("车辆外廓尺寸测量", 0x00, 0, 16, 16, 0, 0, 0, 0, 1, 0, 0);
                                    }
                                }
                            }
                            else if (ledOfTongji != null)
                            {
                                if (backdata.IsDisplayResult == 1)
                                {
                                    Thread.Sleep(200);
                                    // ledOfTongji takes the text and a second argument that
                                    // differs between the first and second line.
                                    ledOfTongji.writeLed("测量完毕，请过车", 0x02);
                                    Thread.Sleep(200);
                                    if (upload.LWH)
                                        ledOfTongji.writeLed("长度:" + upload.LENGTH + "mm" + "宽度:" + upload.WIDTH + "mm " + "高度:" + upload.HEIGHT + "mm", 0x05);
                                    else ledOfTongji.writeLed("质量:" + upload.ZCZBZL + "kg", 0x05);
                                }
                                else
                                {
                                    ledOfTongji.writeLed("外廓尺寸测量", 0x02);
                                    Thread.Sleep(400);
                                    ledOfTongji.writeLed("欢迎参检", 0x05);
                                }
                            }
                            else if (ledoffst != null)
                            {
                                if (backdata.IsDisplayResult == 1)
                                {
                                    Thread.Sleep(200);
                                    // ledoffst takes two text arguments, here length in the first
                                    // and width with height in the second.
                                    if (upload.ZBZL)
                                        ledoffst.writeLed("L:" + upload.LENGTH, "W:" + upload.WIDTH + "H:" + upload.HEIGHT);
                                    else
                                        ledoffst.writeLed("L:" + upload.LENGTH, "W:" + upload.WIDTH + "H:" + upload.HEIGHT);
                                    Thread.Sleep(200);
                                }
                                else
                                {
                                    ledoffst.writeLed("外廓尺寸测量", "欢迎参检");
                                    Thread.Sleep(400);
                                }
                            }
                            else if (ledyw != null)
                            {
                                if (backdata.IsDisplayResult == 1)
                                {
                                    Thread.Sleep(200);
                                    // ledyw takes one text and a number, 2 for the result line and
                                    // 1 for the idle line.
                                    if (upload.ZBZL)
                                        ledyw.writeLed("L:" + upload.LENGTH + "W:" + upload.WIDTH + "H:" + upload.HEIGHT, 2);
                                    else
                                        ledyw.writeLed("L:" + upload.LENGTH + "W:" + upload.WIDTH + "H:" + upload.HEIGHT, 2);
                                    Thread.Sleep(200);
                                }
                                else
                                {
                                    ledyw.writeLed("外廓尺寸测量", 1);
                                    Thread.Sleep(400);
                                }
                            }
                        }
                    }
                    // These three steps run for every non-empty lsh that got this far without an
                    // outer exception, the no-photo case included. Failures caught inside the
                    // platform blocks do not stop them, so setUploadSuccess records "Y" even when
                    // a platform rejected data.
                    button4.BackColor = Color.Transparent;
                    buttonManualTest.Visible = false;
                    vcmlogin.setUploadSuccess(lsh, "Y");
                }


            }
            catch (Exception er)
            {
                // Only the message is logged, tagged with carTested.CLHP. No screen message
                // appears, the buttons keep their state and the upload flag stays unset.
                INIIO.saveLogInf(carTested.CLHP + "_外廓尺寸数据计算：自动上传结果时出现异常:" + er.Message);
            }
        }
        #endregion
    }
}
