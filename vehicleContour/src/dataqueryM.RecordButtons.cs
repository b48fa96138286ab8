/*
 * Event handlers and helpers for the record query form. Two handlers look up kerb-mass data by the
 * typed inspection serial number through readZbzlFromDl and fill the display text boxes, and one
 * of them also renders an RDLC report into m_streams and prints it. Two helpers flatten a
 * recordModel into configIni result objects and pass them to Form1.carinfinicontrol. The remaining
 * handlers act on the record whose ID is in selectID[0]: they show its photos, delete it, list
 * modification records or open the 2D view. Mass results travel as the string GCZBZL in the form
 * difference(percent%);verdict, which several methods split apart again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Microsoft.Reporting.WinForms;

namespace vehicleContour
{
    public partial class dataqueryM : Form
    {
        /// <summary>
        /// Looks up kerb-mass data for the serial number in textBoxDLZBZLJCLSH and copies the
        /// fields into the DL text boxes; the locally built recordModel is not passed on anywhere
        /// from this handler.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // The whole handler does nothing unless the printDlZbzl configuration flag is set, so
            // a click gives no feedback when it is off.
            if (Form1.zbzlconfigdata.printDlZbzl)
            {
                SYS_MODEL.recordModel cardata = new SYS_MODEL.recordModel();
                string jylsh = this.textBoxDLZBZLJCLSH.Text;
                // Only an exactly empty string is rejected; whitespace-only input is passed on to
                // the lookup.
                if (jylsh == "")
                {
                    MessageBox.Show("请先输入检测流水号", "提示!");
                    return;
                }
                string stateresult;
                string messageresult;
                vehicleContour.dataqueryM.dazbzlinf datatmp = new vehicleContour.dataqueryM.dazbzlinf();
                // readZbzlFromDl reports through stateresult: "-1" means a database error
                // described by messageresult, "1" means a record was found in datatmp, and any
                // other value is treated as not found.
                readZbzlFromDl(jylsh, out stateresult, out messageresult, out datatmp);
                if (stateresult == "-1")
                {
                    MessageBox.Show("读取数据库出错;" + messageresult, "系统错误!");
                    return;
                }
                else if (stateresult == "1")
                {
                    // Mass counts as tested for any verdict other than 未检, including an empty
                    // verdict.
                    cardata.ZBZL = datatmp.zbzlpd != "未检";
                    cardata.ZCZBZL = datatmp.clzbzl;
                    cardata.QYCZBZL = datatmp.zbzl;
                    // The difference is computed only when both the measured and the reference
                    // mass are present; otherwise GCZBZL keeps whatever default recordModel gives
                    // it.
                    if (cardata.ZCZBZL != "" && cardata.QYCZBZL != "")
                    {
                        // Both masses must be integer text, because int.Parse throws on anything
                        // else and nothing in this handler catches it.
                        int c1 = int.Parse(cardata.ZCZBZL) - int.Parse(cardata.QYCZBZL);
                        double c2 = System.Math.Round(c1 * 100.0 / (1.0 * int.Parse(cardata.QYCZBZL)), 2);
                        // Example: measured 1550 and reference 1500 give c1 = 50 and c2 =
                        // Round(5000 / 1500, 2) = 3.33, so GCZBZL becomes "50(3.33%);合格" when the
                        // verdict is 合格.
                        cardata.GCZBZL = c1.ToString() + "(" + c2.ToString("0.00") + "%);" + datatmp.zbzlpd;
                        if (datatmp.zbzlpd == "不合格")
                            cardata.PDJG = "不合格";
                    }
                   
                    // The text boxes are filled only on a successful lookup, so the earlier return
                    // paths leave the previous values on screen.
                    this.textBoxDLCLPH.Text = datatmp.hphm;
                    this.textBoxDLCLSBDH.Text = datatmp.clsbdh;
                    this.textBoxDLHPZL.Text = datatmp.hpzl;
                    this.textBoxDLZBZL.Text = datatmp.zbzl;
                    this.textBoxDLCLZBZL.Text = datatmp.clzbzl;
                    this.textBoxDLZBZLPD.Text = datatmp.zbzlpd;
                }
                else
                {
                    MessageBox.Show("没有找到该检测流水号的检测信息", "提示!");
                    return;
                }
            }
        }
        /// <summary>
        /// Same lookup as button13, but the handler also assembles a full recordModel and prints a
        /// one-page report that carries only mass results; every dimension, axle and rear-overhang
        /// field is printed as "/".
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (Form1.zbzlconfigdata.printDlZbzl)
            {
                SYS_MODEL.recordModel cardata = new SYS_MODEL.recordModel();
                string jylsh = this.textBoxDLZBZLJCLSH.Text;
                if (jylsh == "")
                {
                    MessageBox.Show("请先输入检测流水号", "提示!");
                    return;
                }
                string stateresult;
                string messageresult;
                vehicleContour.dataqueryM.dazbzlinf datatmp = new vehicleContour.dataqueryM.dazbzlinf();
                readZbzlFromDl(jylsh, out stateresult, out messageresult, out datatmp);
                if (stateresult == "-1")
                {
                    MessageBox.Show("读取数据库出错;" + messageresult, "系统错误!");
                    return;
                }
                else if (stateresult == "1")
                {
                    cardata.CLID = datatmp.jylsh;
                    cardata.LSH = datatmp.jylsh;
                    cardata.CLHP = datatmp.hphm;
                    cardata.VIN = datatmp.clsbdh;
                    // CLLX is stored as "id_name", using the type-name lookup by ID. Later code
                    // takes Split('_')[1], so a name that contains '_' would be cut at its first
                    // underscore.
                    cardata.CLLX = datatmp.cllx + "_" + Form1.vcmlogin.getNameByID(datatmp.cllx, "车辆类型", "ID");
                    cardata.HPZL = datatmp.hpzl;
                    cardata.Ppxh = datatmp.cpxh;
                    cardata.ZBZL = datatmp.zbzlpd != "未检";
                    cardata.ZCZBZL = datatmp.clzbzl;
                    cardata.QYCZBZL = datatmp.zbzl;
                    cardata.Fdjhm = datatmp.fdjh;
                    if (cardata.ZCZBZL != "" && cardata.QYCZBZL!="")
                    {
                        int c1 = int.Parse(cardata.ZCZBZL) - int.Parse(cardata.QYCZBZL);
                        double c2 = System.Math.Round(c1 * 100.0 / (1.0 * int.Parse(cardata.QYCZBZL)), 2);
                        // GCZBZL is built in the same "diff(pct%);verdict" shape as in button13,
                        // because the report parameters below split it on ';', '(' and '%'.
                        cardata.GCZBZL = c1.ToString()+ "(" + c2.ToString("0.00") + "%);" + datatmp.zbzlpd; 
                        if (datatmp.zbzlpd == "不合格")
                            cardata.PDJG = "不合格";
                    }
                    else
                    {
                        // ";" marks a missing mass. Each report parameter derived from GCZBZL
                        // tests for this exact value and prints "/" instead of splitting it.
                        cardata.GCZBZL = ";";
                    }
                    this.textBoxDLCLPH.Text = datatmp.hphm;
                    this.textBoxDLCLSBDH.Text = datatmp.clsbdh;
                    this.textBoxDLHPZL.Text = datatmp.hpzl;
                    this.textBoxDLZBZL.Text = datatmp.zbzl;
                    this.textBoxDLCLZBZL.Text = datatmp.clzbzl;
                    this.textBoxDLZBZLPD.Text = datatmp.zbzlpd;
                    // This assignment comes after the 不合格 check above, so the printed overall
                    // verdict (parameterZhpd) is always the lookup's zbzlpd.
                    cardata.PDJG = datatmp.zbzlpd;
                    // The name part of "id_name" is used to look up the vehicle-type content. The
                    // result of that lookup and of the image-directory lookup is not used by the
                    // report below.
                    string CLLX = cardata.CLLX.Split('_')[1];
                    SYS_MODEL.cllxModel cllxdata = Form1.vcmlogin.getCllxContentByName(CLLX);
                    SYS_MODEL.IMAGEModel imagedata = new SYS_MODEL.IMAGEModel();
                    imagedata = Form1.vcmlogin.getImageDirByLSH(cardata.LSH);

                    // CLID was copied from datatmp.jylsh, so the print is abandoned when that
                    // serial number came back as "-2".
                    if (cardata.CLID == "-2")
                    {
                        MessageBox.Show("打印报告失败", "系统错误!");
                        return;
                    }
                    LocalReport report = new LocalReport();//初始化报表
                    string imagePath1 = "";
                    string imagePath2 = "";
                    string imagePath1XY = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    string imagePath2XY = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    cardata.LWH = false;
                    cardata.ZJ = false;
                    cardata.LB = false;
                    string yl6p = "";
                    imagePath1 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    imagePath1XY = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    imagePath2 = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    imagePath2XY = "file:///" + System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                    // The parameter names must match the parameters declared in
                    // ReportContourZc.rdlc, or SetParameters fails. For mass, parameterZbzlWC
                    // takes the text before '(' (e.g. "50"), parameterZbzlPD the verdict after
                    // ';', and parameterZbzlAbsWc the text between '(' and '%' (e.g. "3.33").
                    ReportParameter[] paras = new ReportParameter[] {
                        new ReportParameter("parameterStationName",Form1.stationinfdata.StationName),
                        new ReportParameter("parameterLsh",cardata.LSH),
                        new ReportParameter("parameterJcrq",DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss")),
                        new ReportParameter("parameterClhp",cardata.CLHP),
                        new ReportParameter("parameterHpzl",cardata.HPZL),
                        new ReportParameter("parameterVID",cardata.VIN),
                        new ReportParameter("parameterCZ",""),
                        new ReportParameter("parameterClxh",""),
                        new ReportParameter("parameterCllx",cardata.CLLX.Split('_')[1]),
                        new ReportParameter("parameterSbxh",Form1.stationinfdata.EquipName),
                        new ReportParameter("parameterSbbh",Form1.stationinfdata.EquipNumber),
                        new ReportParameter("parameterSbzzc",Form1.stationinfdata.EquipManu),
                        new ReportParameter("parameterLength", "/"),
                        new ReportParameter("parameterLengthBz",  "/"),
                        new ReportParameter("parameterLengthXz",  "/"),
                        new ReportParameter("parameterLengthPd",  "/"),
                        new ReportParameter("parameterWidth",  "/"),
                        new ReportParameter("parameterWidthBz",  "/"),
                        new ReportParameter("parameterWidthXz", "/"),
                        new ReportParameter("parameterWidthPd", "/"),
                        new ReportParameter("parameterHeight",  "/"),
                        new ReportParameter("parameterHeightBz",  "/"),
                        new ReportParameter("parameterHeightXz",  "/"),
                        new ReportParameter("parameterHeightPd",  "/"),
                        new ReportParameter("parameterHxLength", "/"),
                        new ReportParameter("parameterHxLengthBz",  "/"),
                        new ReportParameter("parameterHxLengthXz",  "/"),
                        new ReportParameter("parameterHxLengthPd", "/"),
                        new ReportParameter("parameterHxWidth",  "/"),
                        new ReportParameter("parameterHxWidthBz",  "/"),
                        new ReportParameter("parameterHxWidthXz", "/"),
                        new ReportParameter("parameterHxWidthPd",  "/"),
                        new ReportParameter("parameterHxHeight",  "/"),
                        new ReportParameter("parameterHxHeightBz",  "/"),
                        new ReportParameter("parameterHxHeightXz",   "/"),
                        new ReportParameter("parameterHxHeightPd",  "/"),
                        new ReportParameter("parameterLb",  "/"),
                        new ReportParameter("parameterLbBz",  "/"),
                        new ReportParameter("parameterLbXz", "/"),
                        new ReportParameter("parameterLbPd",  "/"),
                        new ReportParameter("parameterLbWc",  "/"),
                        new ReportParameter("parameterLBABSWC",  "/"),
                        new ReportParameter("parameterLBRELWC",  "/"),
                        new ReportParameter("parameterLengthWc",  "/"),
                        new ReportParameter("parameterWidthWc", "/"),
                        new ReportParameter("parameterHeightWc",  "/"),
                        new ReportParameter("parameterHxLengthWc", "/"),
                        new ReportParameter("parameterHxWidthWc",  "/"),
                        new ReportParameter("parameterHxHeightWc",  "/"),
                        new ReportParameter("parameterZhpd",cardata.PDJG),

                        new ReportParameter("parameterZJ1",  "/"),
                        new ReportParameter("parameterZJ2",  "/"),
                        new ReportParameter("parameterZJ3",  "/"),
                        new ReportParameter("parameterZJ4", "/"),
                        new ReportParameter("parameterZJ5",  "/"),
                        new ReportParameter("parameterTOTALZJBZ",  "/"),
                        new ReportParameter("parameterTOTALZJ", "/"),
                        new ReportParameter("parameterZJXZ", "/"),
                        new ReportParameter("parameterTOTALZJABSWC",  "/"),
                        new ReportParameter("parameterTOTALZJRELWC",  "/"),
                        new ReportParameter("parameterZJ1WC",  "/"),
                        new ReportParameter("parameterZJ2WC",  "/"),
                        new ReportParameter("parameterZJ3WC", "/"),
                        new ReportParameter("parameterZJ4WC",  "/"),
                        new ReportParameter("parameterZJ1BZ",  "/"),
                        new ReportParameter("parameterZJ2BZ",  "/"),
                        new ReportParameter("parameterZJ3BZ",  "/"),
                        new ReportParameter("parameterZJ4BZ",  "/"),
                        new ReportParameter("parameterZJPD",   "/"),
                        new ReportParameter("parameterZbzlXZ", datatmp.zbzlxz),

                        new ReportParameter("parameterZbzl", cardata.ZCZBZL==""?"/":cardata.ZCZBZL),
                        new ReportParameter("parameterZbzlBZ",  cardata.QYCZBZL==""?"/":cardata.QYCZBZL),
                        new ReportParameter("parameterZbzlWC",cardata.GCZBZL==";"?"/": cardata.GCZBZL.Split(';')[0].Split('(')[0]),
                        new ReportParameter("parameterZbzlPD", cardata.GCZBZL==";"?"/":cardata.GCZBZL.Split(';')[1]),

                        new ReportParameter("parameterQycZbzl",  ""),
                        new ReportParameter("parameterGcZbzl",  ""),
                        new ReportParameter("parameterJsy",  "操作员1"),
                        new ReportParameter("parameterCzy",  ""),
                        new ReportParameter("parameterJczdz",  Form1.stationinfdata.StationAdd),
                        new ReportParameter("parameterLxdh", Form1.stationinfdata.StationTel),

                        new ReportParameter("parameterCXXZ",  yl6p),
                        new ReportParameter("parameterLaserFront", imagePath1XY),
                        new ReportParameter("parameterLaserTop", imagePath2XY),
                        new ReportParameter("parameterImageFront", imagePath1),
                        new ReportParameter("parameterImageBack", imagePath2),
                        new ReportParameter("parameterJCCS", "1"),
                        new ReportParameter("parameterPPXH", cardata.Ppxh),
                        new ReportParameter("parameterZJ","/"),
                        new ReportParameter("parameterFDJHM",cardata.Fdjhm),

                            new ReportParameter("parameterLengthAbsWc",  "/"),
                        new ReportParameter("parameterWidthAbsWc",  "/"),
                        new ReportParameter("parameterHeightAbsWc",  "/"),
                         new ReportParameter("parameterZbzlAbsWc",cardata.GCZBZL==";"?"/": cardata.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1]),
                    };
                    // The report definition is loaded from a file beside the executable, not from
                    // an embedded resource.
                    report.ReportPath = System.Windows.Forms.Application.StartupPath + @"\ReportContourZc.rdlc";
                    report.EnableExternalImages = true;
                    report.SetParameters(paras);
                    report.DataSources.Clear();
                    string deviceInfo;
                    // The page is A4 (8.27 x 11.69 in) with 0.25 in margins, rendered as EMF pages
                    // for printing.
                    deviceInfo = "<DeviceInfo>" +
                        "  <OutputFormat>EMF</OutputFormat>" +
                        "  <PageWidth>8.27in</PageWidth>" +
                        "  <PageHeight>11.69in</PageHeight>" +
                        "  <MarginTop>0.25in</MarginTop>" +
                        "  <MarginLeft>0.25in</MarginLeft>" +
                        "  <MarginRight>0.25in</MarginRight>" +
                        "  <MarginBottom>0.25in</MarginBottom>" +
                        "</DeviceInfo>";
                    // m_streams is replaced before rendering. The CreateStream callback is called
                    // once per rendered page and adds a stream to this list.
                    m_streams = new List<Stream>();
                    Warning[] warnings;
                    report.Render("Image", deviceInfo, CreateStream, out warnings);
                    // Rendering leaves each stream positioned at its end, so every stream is
                    // rewound before Print reads it.
                    foreach (Stream stream in m_streams)
                        stream.Position = 0;
                    // Print consumes the page streams in m_streams that were just filled by
                    // Render.
                    Print();
                }
                else
                {
                    MessageBox.Show("没有找到该检测流水号的检测信息", "提示!");
                    return;
                }
            }
        }
        /// <summary>
        /// Converts a recordModel into an appearance result and, when mass was tested, a kerb-mass
        /// result, and writes both through Form1.carinfinicontrol. YL5 holds the limit texts and
        /// YL4 holds the axle-distance data.
        /// </summary>
        private void saveAcResultToFile(SYS_MODEL.recordModel recordmodel)
        {
            // If YL5 has no ';', all four limit slots fall back to the whole YL5 text, so the
            // index accesses below still work.
            string[] cczbzlbz = new string[] { recordmodel.YL5, recordmodel.YL5, recordmodel.YL5, recordmodel.YL5 };
            Regex reg = new Regex("([1-9]+)");
            // Each run of digits 1-9 in YL5 is passed through OutPutMatch before the string is
            // split.
            string inputStr = reg.Replace(recordmodel.YL5, new MatchEvaluator(OutPutMatch));
            // After the split, indexes 0 to 3 are read, so a YL5 with separators must give at
            // least four parts.
            if (inputStr.Contains(";"))
                cczbzlbz = inputStr.Split(';');
            // Slots 0 to 2 are length limits and get "mm" before 或, and slot 3 is the mass limit
            // and gets "kg"; for example, "100或2%" becomes "100mm或2%".
            cczbzlbz[0] = cczbzlbz[0].Replace("或", "mm或");
            cczbzlbz[1] = cczbzlbz[1].Replace("或", "mm或");
            cczbzlbz[2] = cczbzlbz[2].Replace("或", "mm或");
            cczbzlbz[3] = cczbzlbz[3].Replace("或", "kg或");
            configIni.acTestResult acresult = new configIni.acTestResult();
            acresult.长 = recordmodel.LENGTH;
            acresult.宽 = recordmodel.WIDTH;
            acresult.高 = recordmodel.HEIGHT;
            // The percentage is the text between '(' and '%'; for example, "50(3.33%)" gives
            // "3.33". A value without '(' gives an empty string.
            acresult.长百分比 = recordmodel.LENGTHWC.Contains("(") ? recordmodel.LENGTHWC.Split('%')[0].Split('(')[1] : "";
            acresult.宽百分比 = recordmodel.WIDTHWC.Contains("(") ? recordmodel.WIDTHWC.Split('%')[0].Split('(')[1] : "";
            acresult.高百分比 = recordmodel.HEIGHTWC.Contains("(") ? recordmodel.HEIGHTWC.Split('%')[0].Split('(')[1] : "";
            acresult.长标准 = cczbzlbz[0];
            acresult.宽标准 = cczbzlbz[0];
            acresult.高标准 = cczbzlbz[0];
            // Verdicts are written as codes: "1" for 合格 and "2" for any other text, including an
            // empty one.
            acresult.长判定 = recordmodel.LENGTHPD == "合格" ? "1" : "2";
            acresult.宽判定 = recordmodel.WIDTHPD == "合格" ? "1" : "2";
            acresult.高判定 = recordmodel.HEIGHTPD == "合格" ? "1" : "2";
            // YL4 is split on ';'. Its first part lists the axle distances separated by '/', and
            // its fourth part lists the axle verdicts. At least four distances and four ';' parts
            // are needed, or the indexing throws.
            acresult.一二轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[0];
            acresult.二三轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[1];
            acresult.三四轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[2];
            acresult.四五轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[3];
            // The axle verdict codes are all taken from the first '/' entry of YL4's fourth part.
            acresult.一二轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            acresult.二三轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            acresult.三四轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            acresult.四五轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            // All four axle-distance limits use slot 2 of the split YL5.
            acresult.一二轴轴距标准 = cczbzlbz[2];
            acresult.二三轴轴距标准 = cczbzlbz[2];
            acresult.三四轴轴距标准 = cczbzlbz[2];
            acresult.四五轴轴距标准 = cczbzlbz[2];
            Form1.carinfinicontrol.writeAcTestResult(acresult);
            // The mass result is written only when ZBZL is true. It reads GCZBZL's verdict after
            // ';', so GCZBZL must contain a ';'.
            if (recordmodel.ZBZL)
            {
                configIni.acKerbMassTestResult acmasresult = new configIni.acKerbMassTestResult();
                acmasresult.号牌 = recordmodel.CLHP;
                acmasresult.号牌种类 = recordmodel.HPZL;
                acmasresult.整备质量 = recordmodel.ZCZBZL;
                acmasresult.整备质量判定 = recordmodel.GCZBZL.Split(';')[1];
                // For "50(3.33%);合格", the difference is "50", the text before '('.
                acmasresult.整备质量差值 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[0];
                acmasresult.整备质量标准 = cczbzlbz[3];
                // For "50(3.33%);合格", the percentage is "3.33%", because only ')' is stripped and
                // the '%' is kept. A GCZBZL of ";" gives an empty string.
                acmasresult.整备质量百分比 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[1].Split(')')[0];
                acmasresult.检验流水号 = recordmodel.CLID;
                Form1.carinfinicontrol.writeAcKerbMassTestResult(acmasresult);
            }
        }
        /// <summary>
        /// Copies a recordModel into a configIni.testResult, writes it with mode 0, marks the
        /// record as uploaded with "Y" and confirms to the user. The flag is set only if
        /// writeTestResult returns without throwing.
        /// </summary>
        private void saveResultToFile(SYS_MODEL.recordModel recordmodel)
        {
            configIni.testResult tresult = new configIni.testResult();
            tresult.OutlookID = recordmodel.CLID;
            tresult.Lenth = recordmodel.LENGTH;
            tresult.Width = recordmodel.WIDTH;
            tresult.Height = recordmodel.HEIGHT;
            tresult.Leftheaderheight = recordmodel.LBLEFT;
            tresult.Rightheaderheight = recordmodel.LBRIGHT;
            tresult.Zj1 = recordmodel.YL4.Split(';')[0].Split('/')[0];
            tresult.Zj2 = recordmodel.YL4.Split(';')[0].Split('/')[1];
            tresult.Zj3 = recordmodel.YL4.Split(';')[0].Split('/')[2];
            tresult.Zj4 = recordmodel.YL4.Split(';')[0].Split('/')[3];
            // The total wheelbase is the sixth '/' entry and is set only when YL4's first part has
            // at least six entries. Otherwise Totalzj keeps its default.
            if (recordmodel.YL4.Split(';')[0].Split('/').Count() >= 6)
                tresult.Totalzj = recordmodel.YL4.Split(';')[0].Split('/')[5];
            tresult.Vanlenght = recordmodel.HXLENGTH;
            tresult.Vanwidth = recordmodel.HXWIDTH;
            tresult.Vanheight = recordmodel.HXHEIGHT;
            tresult.Mass = recordmodel.ZCZBZL;
            tresult.Lengthpd = recordmodel.LENGTHPD;
            tresult.Widthpd = recordmodel.WIDTHPD;
            tresult.Heightpd = recordmodel.HEIGHTPD;
            tresult.Headerpd = recordmodel.LBPD;
            // The whole fourth ';' part of YL4, with all '/'-separated axle verdicts, is stored as
            // one string.
            tresult.Zjpd = recordmodel.YL4.Split(';')[3];
            // Masspd is the text after the first ';' in GCZBZL; a GCZBZL of ";" gives an empty
            // verdict.
            tresult.Masspd = recordmodel.GCZBZL.Split(';')[1];
            tresult.Totalpd = recordmodel.PDJG;
            // The test time is written with a 24-hour clock.
            tresult.TestTime = recordmodel.JCSJ.ToString("yyyy-MM-dd HH:mm:ss");
            Form1.carinfinicontrol.writeTestResult(tresult, 0);
            Form1.vcmlogin.setUploadSuccess(recordmodel.CLID, "Y");
            MessageBox.Show("上传成功");
        }
        /// <summary>
        /// Shows the front and back photos of the selected record in panelPicture. Any missing path
        /// or file falls back to the errorimage.jpg placeholder.
        /// </summary>
        private void buttonPicture_Click(object sender, EventArgs e)
        {
            // selectID[0] holds the CLID of the selected grid row; an empty value means no
            // selection, and the click does nothing.
            if (selectID[0] != "")
            {
                SYS_MODEL.recordModel cardata = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                string CLLX = cardata.CLLX.Split('_')[1];
                SYS_MODEL.cllxModel cllxdata = Form1.vcmlogin.getCllxContentByName(CLLX);
                SYS_MODEL.IMAGEModel imagedata = new SYS_MODEL.IMAGEModel();
                imagedata = Form1.vcmlogin.getImageDirByLSH(cardata.LSH);

                // "-2" in LSH is the image lookup's not-found marker.
                if (imagedata.LSH == "-2")
                {
                    MessageBox.Show("没有查询到照片", "提示!");
                    return;
                }
                string imagePath1;
                if (imagedata.IMAGEFRONTDIR != "")
                {
                    // The stored directory's first character is dropped before it is appended to
                    // StartupPath. For example, ".\img\a.jpg" becomes StartupPath + "\img\a.jpg".
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + imagedata.IMAGEFRONTDIR.Remove(0, 1)))
                    {
                        imagePath1 = System.Windows.Forms.Application.StartupPath + imagedata.IMAGEFRONTDIR.Remove(0, 1);
                    }
                    else
                        imagePath1 = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                else
                {
                    imagePath1 = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                string imagePath2;
                if (imagedata.IMAGEBACKDIR != "")
                {
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + imagedata.IMAGEBACKDIR.Remove(0, 1)))
                    {
                        imagePath2 = System.Windows.Forms.Application.StartupPath + imagedata.IMAGEBACKDIR.Remove(0, 1);
                    }
                    else
                        imagePath2 = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                else
                {
                    imagePath2 = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                panelPicture.Location = childLocation;
                panelPicture.Size = new System.Drawing.Size(800, 500);
                // Backslashes are turned into forward slashes before the path is assigned to
                // ImageLocation.
                pictureBoxFront.ImageLocation = imagePath1.Replace('\\', '/');
                pictureBoxBack.ImageLocation = imagePath2.Replace('\\', '/');
                panelPicture.Visible = true;
            }
        }

        /// <summary>
        /// Hides the photo panel; its images stay loaded until the next show.
        /// </summary>
        private void buttonHiddenPicture_Click(object sender, EventArgs e)
        {
            panelPicture.Visible = false;
        }
        /// <summary>
        /// Deletes the selected record and its image rows, then reruns the history query so the
        /// grid reflects the deletion.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGrid_waitcar.Rows.Count > 0)
            {
                if (selectID[0] != "")
                {
                    try
                    {
                        SYS_MODEL.recordModel cardata = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                        string CLLX = cardata.CLLX.Split('_')[1];
                        SYS_MODEL.cllxModel cllxdata = Form1.vcmlogin.getCllxContentByName(CLLX);
                        SYS_MODEL.IMAGEModel imagedata = new SYS_MODEL.IMAGEModel();
                        imagedata = Form1.vcmlogin.getImageDirByLSH(cardata.LSH);


                        // The detection record is deleted before the image rows. Both keys were
                        // read first, because the image key comes from the record's LSH.
                        Form1.vcmlogin.deleteCarDetectbyCLID(selectID[0]);
                        Form1.vcmlogin.deleteImagebyLSH(imagedata.LSH);

                        // The history reload runs before the success message, so the message
                        // appears over the refreshed grid. Any exception in these steps is caught
                        // with no message shown.
                        buttonCheckInHistory_Click(sender,e);
                        MessageBox.Show("删除成功");
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Hides the modification-record panel without clearing dtrecord_wait.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            panelModifyRecord.Visible = false;
        }

        /// <summary>
        /// Lists modification records filtered by the VIN text box and the start/end date pickers,
        /// then shows them in panelModifyRecord.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                this.dtrecord_wait.Rows.Clear();
                DataTable recordlist = new DataTable();
                // Only the first table of the returned DataSet is used.
                recordlist = Form1.vcmlogin.getAllModifyRecord(this.textBoxVIN.Text, this.dateTimeStart.Value, this.dateTimeEnd.Value).Tables[0];
                DataRow tempXh = null;
                if (recordlist != null)
                {
                    foreach (DataRow row in recordlist.Rows)
                    {
                        tempXh = dtrecord_wait.NewRow();
                        tempXh["ID"] = row["ID"].ToString();
                        // modifycontent is split on ';' into plate, original data, current data
                        // and reason, so it must have at least four parts or the row throws. That
                        // exception, like any other here, stops the panel from being shown.
                        tempXh["车牌号"] = row["modifycontent"].ToString().Split(';')[0];
                        tempXh["原始数据"] = row["modifycontent"].ToString().Split(';')[1];
                        tempXh["当前数据"] = row["modifycontent"].ToString().Split(';')[2];
                        tempXh["修改原因"] = row["modifycontent"].ToString().Split(';')[3];
                        tempXh["操作人员"] = row["username"].ToString();
                        // modifytime is reparsed and reformatted as zero-padded yyyy-MM-dd
                        // HH:mm:ss, so text order matches time order for the sort below.
                        tempXh["修改时间"] = DateTime.Parse(row["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        tempXh["检测编号"] = row["LSH"].ToString();

                        dtrecord_wait.Rows.Add(tempXh);
                    }
                    // ref_zt is false only while the grid is rebound, scrolled and sorted, and it
                    // is set back to true afterwards.
                    ref_zt = false;
                    dataGridViewModifyRecord.DataSource = dtrecord_wait;

                    // The saved scroll index Carwait_Scroll is restored only when there are rows,
                    // because setting FirstDisplayedScrollingRowIndex on an empty grid would
                    // throw.
                    if (this.dataGridViewModifyRecord.Rows.Count > 0)
                        this.dataGridViewModifyRecord.FirstDisplayedScrollingRowIndex = Carwait_Scroll;

                    // Newest modifications are listed first.
                    dataGridViewModifyRecord.Sort(dataGridViewModifyRecord.Columns["修改时间"], ListSortDirection.Descending);
                    ref_zt = true;
                }
                // The panel is placed at childLocation with a fixed size of 800 x 500.
                panelModifyRecord.Location = childLocation;
                panelModifyRecord.Size = new System.Drawing.Size(800, 500);
                panelModifyRecord.Visible = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lists modification records for the selected record's LSH in the same panel. The panel is
        /// shown even when nothing is selected or found, with its previous rows cleared when a
        /// selection exists.
        /// </summary>
        private void 查看修改记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dataGrid_waitcar.Rows.Count > 0)
                {
                    if (selectID[0] != "")
                    {
                        SYS_MODEL.recordModel connectvalue = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                        this.dtrecord_wait.Rows.Clear();
                        // LSH "-2" means the record lookup found nothing, so the table stays
                        // empty.
                        if (connectvalue.LSH != "-2")
                        {
                            DataTable recordlist = new DataTable();
                            // This overload filters by LSH alone, without the VIN and date
                            // filters.
                            recordlist = Form1.vcmlogin.getAllModifyRecord(connectvalue.LSH).Tables[0];
                            DataRow tempXh = null;
                            if (recordlist != null)
                            {
                                foreach (DataRow row in recordlist.Rows)
                                {
                                    tempXh = dtrecord_wait.NewRow();
                                    tempXh["ID"] = row["ID"].ToString();
                                    tempXh["车牌号"] = row["modifycontent"].ToString().Split(';')[0];
                                    tempXh["原始数据"] = row["modifycontent"].ToString().Split(';')[1];
                                    tempXh["当前数据"] = row["modifycontent"].ToString().Split(';')[2];
                                    tempXh["修改原因"] = row["modifycontent"].ToString().Split(';')[3];
                                    tempXh["操作人员"] = row["username"].ToString();
                                    tempXh["修改时间"] = DateTime.Parse(row["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    tempXh["检测编号"] = row["LSH"].ToString();

                                    dtrecord_wait.Rows.Add(tempXh);
                                }
                                ref_zt = false;
                                dataGridViewModifyRecord.DataSource = dtrecord_wait;
                                if (this.dataGridViewModifyRecord.Rows.Count > 0)
                                    this.dataGridViewModifyRecord.FirstDisplayedScrollingRowIndex = Carwait_Scroll;

                                dataGridViewModifyRecord.Sort(dataGridViewModifyRecord.Columns["修改时间"], ListSortDirection.Descending);
                                ref_zt = true;
                            }
                        }
                    }
                }
                // These lines are outside the selection checks, so the panel opens whenever no
                // exception occurred.
                panelModifyRecord.Location = childLocation;
                panelModifyRecord.Size = new System.Drawing.Size(800, 500);
                panelModifyRecord.Visible = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens the 2D area view for the selected record, but only when the record exists and its
        /// LWH flag shows that outline dimensions were measured.
        /// </summary>
        private void button2D_Click(object sender, EventArgs e)
        {
            try
            {
                string path1 = "";
                SYS_MODEL.recordModel recordlist = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // "-2" in CLID is the lookup's not-found marker.
                if (recordlist.CLID != "-2" && recordlist.LWH)
                {
                    // The 2D data file sits beside the contour log named in YL3. "contour.log" is
                    // replaced with "2Darea.log", and the leading character is dropped before the
                    // name is appended to StartupPath.
                    path1 = System.Windows.Forms.Application.StartupPath + recordlist.YL3.Replace("contour.log", "2Darea.log").Remove(0, 1);
                    view2D view = new view2D();
                    view.WindowState = FormWindowState.Maximized;
                    // The window is shown maximized before init_data loads the file.
                    view.Show();
                    view.init_data(path1);
                }
                else
                {
                    MessageBox.Show("该车没有参检外廓尺寸,没有三维图可查看");
                    return;
                }
            }
            catch (Exception)
            {
                // Exceptions are rethrown unchanged, so a failure here reaches the caller of the
                // click handler.
                throw;
            }
        }
    }
}
