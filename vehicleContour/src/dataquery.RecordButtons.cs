/*
 * Event handlers on the query form for kerb-mass lookup and printing, result export, photo
 * viewing, record deletion, modification history and a 2D view. The kerb-mass buttons read a
 * serial number from textBoxDLZBZLJCLSH and load it through readZbzlFromDl, which reports "-1" for
 * a database error and "1" for a hit. Any other value means the serial number was not found. The
 * other handlers work on the row id held in selectID[0] and load records through Form1.vcmlogin,
 * where a key of "-2" marks a missing record. The history handlers share the dtrecord_wait table,
 * the ref_zt flag and the scroll position Carwait_Scroll. The print path fills m_streams, and
 * Print then consumes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using SYS_MODEL;
using configIni;
using System.Management;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Text.RegularExpressions;

namespace vehicleContour
{
    public partial class dataquery : Form
    {
        #region 大车整备重量
        /// <summary>
        /// Looks up the kerb-mass result for the typed serial number and shows it in the DL text
        /// boxes. It builds the same difference string as the print handler but keeps it only in a
        /// local record model.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            // When the configuration turns this feature off, the click does nothing at all and
            // shows no message.
            if (Form1.zbzlconfigdata.printDlZbzl == false)
            {
                return;
            }
            recordModel recordmodel = new recordModel();
            string jylsh = textBoxDLZBZLJCLSH.Text;
            // An empty serial number stops here, before any database call.
            if (jylsh == "")
            {
                MessageBox.Show("请先输入检测流水号", "提示!");
                return;
            }
            string rtn;
            string errorMessage;
            dataqueryM.dazbzlinf zbzlinf=new dataqueryM.dazbzlinf();
            // readZbzlFromDl fills rtn, errorMessage and zbzlinf through out parameters, so the
            // object created on the line above is replaced by the call.
            readZbzlFromDl(jylsh, out rtn, out errorMessage, out zbzlinf);
            // rtn is compared as a string: "-1" is a read error, "1" is a hit, and anything else
            // is reported as not found.
            if(rtn=="-1")
            {
                MessageBox.Show("读取数据库出错;" + errorMessage, "系统错误!");
                return;
            }
            else if (rtn == "1")
            {
                // Any verdict other than "未检" counts as tested, including an empty verdict.
                recordmodel.ZBZL = zbzlinf.zbzlpd != "未检" ? true : false;
                recordmodel.ZCZBZL = zbzlinf.clzbzl;
                recordmodel.QYCZBZL = zbzlinf.zbzl;
                // The difference is only computed when both masses are present, because int.Parse
                // throws on an empty string.
                if (recordmodel.ZCZBZL != "" && recordmodel.QYCZBZL != "")
                {
                    // Example: a measured mass clzbzl of "10500" and a reference mass zbzl of
                    // "10000" give sclzbzl = 500. Text that is not an integer makes int.Parse
                    // throw a FormatException, and nothing in this handler catches it.
                    int sclzbzl = int.Parse(recordmodel.ZCZBZL) - int.Parse(recordmodel.QYCZBZL);
                    // The percentage is taken relative to the reference mass and rounded to two
                    // places, so 500 on 10000 gives 5.00.
                    double ssdcz = Math.Round((sclzbzl * 100.0) / (1.0 * int.Parse(recordmodel.QYCZBZL)), 2);
                    // The result takes the form "difference(percent%);verdict", for example
                    // "500(5.00%);合格". Later code splits it on ';', '(' and '%', so the layout
                    // must stay the same.
                    recordmodel.GCZBZL = sclzbzl.ToString() + "(" + ssdcz.ToString("0.00") + "%);" + zbzlinf.zbzlpd;
                    if (zbzlinf.zbzlpd == "不合格")
                        recordmodel.PDJG = "不合格";

                }
                    
                // The boxes are filled straight from the lookup, whether or not the difference
                // could be computed.
                textBoxDLCLPH.Text = zbzlinf.hphm;
                textBoxDLCLSBDH.Text = zbzlinf.clsbdh;
                textBoxDLHPZL.Text = zbzlinf.hpzl;
                textBoxDLZBZL.Text = zbzlinf.zbzl;
                textBoxDLCLZBZL.Text = zbzlinf.clzbzl;
                textBoxDLZBZLPD.Text = zbzlinf.zbzlpd;               
            }
            else
            {
                MessageBox.Show("没有找到该检测流水号的检测信息", "提示!");
            }
        }

        #endregion


        #region 打印
        /// <summary>
        /// Reloads the kerb-mass result, fills a record model with the vehicle data and the mass
        /// data, renders the ReportContourZc report to EMF page images and sends them to Print.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            // Like the lookup button, this handler silently does nothing when printDlZbzl is off.
            if (Form1.zbzlconfigdata.printDlZbzl == false)
            {
                return;
            }
            recordModel recordmodel = new recordModel();
            string jylsh = textBoxDLZBZLJCLSH.Text;
            if (jylsh == "")
            {
                MessageBox.Show("请先输入检测流水号", "提示!");
                return;
            }
            string rtn;
            string errorMessage;
            dataqueryM.dazbzlinf zbzlinf=new dataqueryM.dazbzlinf();
            readZbzlFromDl(jylsh, out rtn, out errorMessage, out zbzlinf);
            if (rtn == "-1")
            {
                MessageBox.Show("读取数据库出错;" + errorMessage, "系统错误!");
                return;
            }
            else if (rtn == "1")
            {
                // The serial number fills both CLID and LSH, so the "-2" check further down
                // depends on the serial number itself.
                recordmodel.CLID = zbzlinf.jylsh;
                recordmodel.LSH = zbzlinf.jylsh;
                recordmodel.CLHP = zbzlinf.hphm;
                recordmodel.VIN = zbzlinf.clsbdh;
                // CLLX is stored as "id_name", with the name resolved through getNameByID. The
                // report later takes the part after the first '_' as the vehicle type name.
                recordmodel.CLLX = zbzlinf.cllx + "_" + Form1.vcmlogin.getNameByID(zbzlinf.cllx, "车辆类型", "ID");
                recordmodel.HPZL = zbzlinf.hpzl;
                recordmodel.Ppxh = zbzlinf.cpxh;
                recordmodel.ZBZL = (zbzlinf.zbzlpd != "未检" ? true : false);
                recordmodel.ZCZBZL = zbzlinf.clzbzl;
                recordmodel.QYCZBZL = zbzlinf.zbzl;
                recordmodel.Fdjhm = zbzlinf.fdjh;
                // When either mass is missing, GCZBZL becomes the bare ";" marker. The report
                // parameters test for that marker and print "/" instead of splitting it.
                if (recordmodel.ZCZBZL != "" && recordmodel.QYCZBZL != "")
                {
                    int sclzbzl = int.Parse(recordmodel.ZCZBZL) - int.Parse(recordmodel.QYCZBZL);
                    double ssdcz = Math.Round((sclzbzl * 100.0) / (1.0 * int.Parse(recordmodel.QYCZBZL)), 2);
                    recordmodel.GCZBZL = sclzbzl.ToString() + "(" + ssdcz.ToString("0.00") + "%);" + zbzlinf.zbzlpd;
                    if (zbzlinf.zbzlpd == "不合格")
                        recordmodel.PDJG = "不合格";
                }
                else
                    recordmodel.GCZBZL = ";";
                textBoxDLCLPH.Text = zbzlinf.hphm;
                textBoxDLCLSBDH.Text = zbzlinf.clsbdh;
                textBoxDLHPZL.Text = zbzlinf.hpzl;
                textBoxDLZBZL.Text = zbzlinf.zbzl;
                textBoxDLCLZBZL.Text = zbzlinf.clzbzl;
                textBoxDLZBZLPD.Text = zbzlinf.zbzlpd;

                // PDJG is set to the raw verdict here, after the branch above, and it feeds the
                // overall verdict parameter parameterZhpd.
                recordmodel.PDJG = zbzlinf.zbzlpd;
                // Split('_')[1] throws an IndexOutOfRangeException if CLLX contains no underscore.
                string zclxname = recordmodel.CLLX.Split('_')[1];
                cllxModel zclxInfor = Form1.vcmlogin.getCllxContentByName(zclxname);               
                IMAGEModel imageModel = Form1.vcmlogin.getImageDirByLSH(recordmodel.LSH);



                // "-2" is the value this form treats as a missing record, so a serial number equal
                // to it aborts before rendering.
                if (recordmodel.CLID == "-2")
                {
                    MessageBox.Show("打印报告失败", "系统错误!");
                    return;
                }
                #region 报告输出
                Microsoft.Reporting.WinForms.LocalReport localReport = new Microsoft.Reporting.WinForms.LocalReport();

                string zp1 = "";
                string zp2 = "";
                string zp3 = "file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
                string zp4 = "file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";

                #region 外廓检测结果
                // The length, width, height, wheelbase and front-overhang flags are cleared,
                // because this report covers kerb mass only.
                recordmodel.LWH = false;
                recordmodel.ZJ = false;
                recordmodel.LB = false;
                #endregion

                // All four image slots point to the same placeholder picture.
                zp1 = @"file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
zp3 = @"file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
zp2 = @"file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";
zp4 = @"file:///" + System.Windows.Forms.Application.StartupPath + "\\tempjpeg\\errorimage.jpg";

                // The names in this array must match the parameters declared in the RDLC file, and
                // every dimension and wheelbase field gets "/" to print as not applicable. With
                // GCZBZL "500(5.00%);合格", parameterZbzlWC gets "500", parameterZbzlPD gets "合格"
                // and parameterZbzlAbsWc gets "5.00". The ";" marker gives "/" for all three.
                ReportParameter[] parameters = new[] {
                new ReportParameter("parameterStationName", Form1.stationinfdata.StationName),
                new ReportParameter("parameterLsh", recordmodel.LSH),
                new ReportParameter("parameterJcrq", System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss"))  ,
                new ReportParameter("parameterClhp", recordmodel.CLHP)  ,
                new ReportParameter("parameterHpzl", recordmodel.HPZL)  ,
                new ReportParameter("parameterVID", recordmodel.VIN)  ,
                new ReportParameter("parameterCZ", "")  ,  //车长
                new ReportParameter("parameterClxh", "")  ,   //车辆型号
                new ReportParameter("parameterCllx", recordmodel.CLLX.Split('_')[1]),
                new ReportParameter("parameterSbxh", Form1.stationinfdata.EquipName),
                new ReportParameter("parameterSbbh", Form1.stationinfdata.EquipNumber),
                new ReportParameter("parameterSbzzc", Form1.stationinfdata.EquipManu),
                new ReportParameter("parameterLength", "/")  ,
                new ReportParameter("parameterLengthBz", "/")  ,
                new ReportParameter("parameterLengthXz", "/")  ,
                new ReportParameter("parameterLengthPd","/")  ,
                new ReportParameter("parameterWidth", "/")  ,
                new ReportParameter("parameterWidthBz", "/")  ,
                new ReportParameter("parameterWidthXz", "/")  ,
                new ReportParameter("parameterWidthPd", "/")  ,
                new ReportParameter("parameterHeight", "/")  ,
                new ReportParameter("parameterHeightBz", "/")  ,
                new ReportParameter("parameterHeightXz", "/")  ,
                new ReportParameter("parameterHeightPd", "/")  ,
                new ReportParameter("parameterHxLength", "/")  ,
                new ReportParameter("parameterHxLengthBz", "/")  ,
                new ReportParameter("parameterHxLengthXz", "/")  ,
                new ReportParameter("parameterHxLengthPd", "/")  ,
                new ReportParameter("parameterHxWidth", "/")  ,
                new ReportParameter("parameterHxWidthBz", "/")  ,
                new ReportParameter("parameterHxWidthXz", "/")  ,
                new ReportParameter("parameterHxWidthPd", "/")  ,
                new ReportParameter("parameterHxHeight", "/")  ,
                new ReportParameter("parameterHxHeightBz", "/")  ,
                new ReportParameter("parameterHxHeightXz", "/")  ,
                new ReportParameter("parameterHxHeightPd", "/")  ,
                new ReportParameter("parameterLb", "/")  ,
                new ReportParameter("parameterLbBz", "/")  ,
                new ReportParameter("parameterLbXz", "/")  ,
                new ReportParameter("parameterLbPd", "/")  ,
                new ReportParameter("parameterLbWc", "/")  ,
                new ReportParameter("parameterLBABSWC", "/")  ,
                new ReportParameter("parameterLBRELWC", "/")  ,
                new ReportParameter("parameterLengthWc", "/")  ,
                new ReportParameter("parameterWidthWc", "/")  ,
                new ReportParameter("parameterHeightWc", "/")  ,
                new ReportParameter("parameterHxLengthWc", "/")  ,
                new ReportParameter("parameterHxWidthWc", "/")  ,
                new ReportParameter("parameterHxHeightWc", "/")  ,
                new ReportParameter("parameterZhpd", recordmodel.PDJG)  ,
                new ReportParameter("parameterZJ1", "/")  ,
                new ReportParameter("parameterZJ2", "/")  ,
                new ReportParameter("parameterZJ3", "/")  ,
                new ReportParameter("parameterZJ4", "/")  ,
                new ReportParameter("parameterZJ5", "/")  ,
                new ReportParameter("parameterTOTALZJBZ", "/")  ,
                new ReportParameter("parameterTOTALZJ", "/")  ,
                new ReportParameter("parameterZJXZ","/")  ,
                new ReportParameter("parameterTOTALZJABSWC", "/")  ,
                new ReportParameter("parameterTOTALZJRELWC", "/")  ,
                new ReportParameter("parameterZJ1WC", "/")  ,
                new ReportParameter("parameterZJ2WC", "/")  ,
                new ReportParameter("parameterZJ3WC", "/")  ,
                new ReportParameter("parameterZJ4WC", "/")  ,
                new ReportParameter("parameterZJ1BZ","/")  ,
                new ReportParameter("parameterZJ2BZ", "/")  ,
                new ReportParameter("parameterZJ3BZ","/")  ,
                new ReportParameter("parameterZJ4BZ","/")  ,
                new ReportParameter("parameterZJPD","/")  ,
                new ReportParameter("parameterZbzlXZ", zbzlinf.zbzlxz)  ,
                new ReportParameter("parameterZbzl", recordmodel.ZCZBZL == "" ? "/" : recordmodel.ZCZBZL)  ,
                new ReportParameter("parameterZbzlBZ", recordmodel.QYCZBZL == "" ? "/" : recordmodel.QYCZBZL)  ,
                new ReportParameter("parameterZbzlWC", recordmodel.GCZBZL == ";" ? "/" : recordmodel.GCZBZL.Split(';')[0].Split('(')[0])  ,
                new ReportParameter("parameterZbzlPD", recordmodel.GCZBZL == ";" ? "/" : recordmodel.GCZBZL.Split(';')[1])  ,
                new ReportParameter("parameterQycZbzl", "")  ,
                new ReportParameter("parameterGcZbzl", "")  ,
                new ReportParameter("parameterJsy","操作员1")  ,
                new ReportParameter("parameterCzy", "")  ,
                new ReportParameter("parameterJczdz", Form1.stationinfdata.StationAdd)  ,
                new ReportParameter("parameterLxdh", Form1.stationinfdata.StationTel)  ,
                new ReportParameter("parameterCXXZ","") , //车型限值
                new ReportParameter("parameterLaserFront", zp3)  ,
                new ReportParameter("parameterLaserTop", zp4)  ,
                new ReportParameter("parameterImageFront", zp1)  ,
                new ReportParameter("parameterImageBack", zp2)  ,
				new ReportParameter("parameterJCCS", "1")  ,//检测次数
                new ReportParameter("parameterPPXH", recordmodel.Ppxh)  ,//品牌型号
                new ReportParameter("parameterZJ", "/"),//总轴距位置
                new ReportParameter("parameterFDJHM", recordmodel.Fdjhm)  ,//发动机号码
                new ReportParameter("parameterLengthAbsWc", "/"),//长绝对误差
                new ReportParameter("parameterWidthAbsWc", "/"),//宽绝对误差
                new ReportParameter("parameterHeightAbsWc", "/"),//高绝对误差
                new ReportParameter("parameterZbzlAbsWc", recordmodel.GCZBZL == ";" ? "/" : recordmodel.GCZBZL.Split(';')[0].Split('%')[0].Split('(')[1])  ,
            };
                // The report definition is loaded from the application's startup folder.
                localReport.ReportPath = System.Windows.Forms.Application.StartupPath + "\\ReportContourZc.rdlc";
                localReport.EnableExternalImages = true;
                localReport.SetParameters(parameters);
                localReport.DataSources.Clear();
                // The device info asks for EMF output on an A4 page of 8.27 by 11.69 inches with
                // quarter-inch margins.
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

                // m_streams gets a new list for every print, so pages from an earlier render are
                // not reused.
                m_streams = new List<Stream>();

                Warning[] warnings;

                // Render hands each output stream request to the CreateStream callback and returns
                // any rendering warnings through the out parameter. The warnings are not
                // inspected.
                localReport.Render("Image", deviceInfo, CreateStream, out warnings);
                // The rendered streams are rewound to position 0 so that reading for printing
                // starts at the beginning of each page.
                foreach (Stream stream in m_streams)
                    stream.Position = 0;

                // Print runs on the same UI thread, after all the pages have been rendered.
                Print();
                #endregion
            }
            else
            {
                MessageBox.Show("没有找到该检测流水号的检测信息", "提示!");
                return;
            }
        }
        #endregion

        //保存联网检测结果
        private void saveAcResultToFile(recordModel recordmodel)
        {
            // zbData starts as four copies of YL5, so if YL5 holds no ';' every standard field
            // below receives the same text.
            string[] zbData = { recordmodel.YL5, recordmodel.YL5, recordmodel.YL5, recordmodel.YL5 };
            // Each run of the digits 1 to 9 in YL5 is replaced through OutPutMatch. Zeros are not
            // part of the pattern, so "100" is matched as "1" followed by a literal "00".
            Regex reg = new Regex(@"([1-9]+)");
            string outputstr = reg.Replace(recordmodel.YL5, new MatchEvaluator(OutPutMatch));
            // When a ';' is present, the split result replaces zbData. The indexes up to 3 used
            // below then need at least four parts, or an IndexOutOfRangeException is thrown.
            if (outputstr.Contains(";"))
                zbData = outputstr.Split(';');
            // The first three parts get "mm" before each "或", and the fourth part gets "kg",
            // matching the units of dimensions and mass.
            zbData[0] = zbData[0].Replace("或", "mm或");
            zbData[1] = zbData[1].Replace("或", "mm或");
            zbData[2] = zbData[2].Replace("或", "mm或");
            zbData[3] = zbData[3].Replace("或", "kg或");
            acTestResult tResult = new acTestResult();
            tResult.长 = recordmodel.LENGTH;
            tResult.宽 = recordmodel.WIDTH;
            tResult.高 = recordmodel.HEIGHT;
            // The percentage is cut out of text shaped like "value(percent%)": "12(0.50%)" gives
            // "0.50". Without a '(' the field stays empty.
            tResult.长百分比 = recordmodel.LENGTHWC.Contains("(")?recordmodel.LENGTHWC.Split('%')[0].Split('(')[1]:"";
            tResult.宽百分比 = recordmodel.WIDTHWC.Contains("(")?recordmodel.WIDTHWC.Split('%')[0].Split('(')[1]:"";
            tResult.高百分比 = recordmodel.HEIGHTWC.Contains("(")?recordmodel.HEIGHTWC.Split('%')[0].Split('(')[1]:"";
            tResult.长标准 = zbData[0];
            tResult.宽标准 = zbData[0];
            tResult.高标准 = zbData[0];
            // Verdicts are coded as "1" for 合格 and "2" for any other text, including an empty one.
            tResult.长判定 = recordmodel.LENGTHPD == "合格" ? "1" : "2";
            tResult.宽判定 = recordmodel.WIDTHPD == "合格" ? "1" : "2";
            tResult.高判定 = recordmodel.HEIGHTPD == "合格" ? "1" : "2";
            // The first ';' part of YL4 holds the wheelbases separated by '/'. It needs at least
            // four entries, or indexes 1 to 3 throw.
            tResult.一二轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[0];
            tResult.二三轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[1];
            tResult.三四轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[2];
            tResult.四五轴轴距 = recordmodel.YL4.Split(';')[0].Split('/')[3];
            tResult.一二轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            tResult.二三轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            tResult.三四轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            tResult.四五轴轴距判定 = recordmodel.YL4.Split(';')[3].Split('/')[0] == "合格" ? "1" : "2";
            // Every wheelbase standard comes from the third part of the converted YL5.
            tResult.一二轴轴距标准 = zbData[2];
            tResult.二三轴轴距标准 = zbData[2];
            tResult.三四轴轴距标准 = zbData[2];
            tResult.四五轴轴距标准 = zbData[2];
            // The overall dimension result is written first. The kerb-mass result follows only for
            // vehicles whose kerb mass was tested.
            Form1.carinfinicontrol.writeAcTestResult(tResult);
            if (recordmodel.ZBZL)
            {
                acKerbMassTestResult kmResult = new acKerbMassTestResult();
                kmResult.号牌 = recordmodel.CLHP;
                kmResult.号牌种类 = recordmodel.HPZL;
                kmResult.整备质量 = recordmodel.ZCZBZL;
                // For the ";" marker, Split gives two empty strings, so the verdict becomes empty
                // rather than throwing.
                kmResult.整备质量判定 = recordmodel.GCZBZL.Split(';')[1];
                // The difference is the text before '(', for example "500" from "500(5.00%);合格".
                kmResult.整备质量差值 = recordmodel.GCZBZL == ";" ? ""  : recordmodel.GCZBZL.Split(';')[0].Split('(')[0];
                kmResult.整备质量标准 = zbData[3];
                // The percentage keeps its '%' sign: the text between '(' and ')' in
                // "500(5.00%);合格" is "5.00%".
                kmResult.整备质量百分比 = recordmodel.GCZBZL == ";" ? "" : recordmodel.GCZBZL.Split(';')[0].Split('(')[1].Split(')')[0];
                kmResult.检验流水号 = recordmodel.CLID;
                Form1.carinfinicontrol.writeAcKerbMassTestResult(kmResult);
            }
        }

        //保存检测结果
        private void saveResultToFile(recordModel recordmodel) 
        {
            // Copies a record model into a testResult, writes it through carinfinicontrol, then
            // marks the record as uploaded and shows a confirmation.
            testResult mResult = new testResult();
            mResult.OutlookID = recordmodel.CLID;
            mResult.Lenth = recordmodel.LENGTH;
            mResult.Width = recordmodel.WIDTH;
            mResult.Height = recordmodel.HEIGHT;
            mResult.Leftheaderheight = recordmodel.LBLEFT;
            mResult.Rightheaderheight = recordmodel.LBRIGHT;
            // The first ';' part of YL4 must hold at least four '/'-separated wheelbases, or these
            // lines throw.
            mResult.Zj1 = recordmodel.YL4.Split(';')[0].Split('/')[0];
            mResult.Zj2 = recordmodel.YL4.Split(';')[0].Split('/')[1];
            mResult.Zj3 = recordmodel.YL4.Split(';')[0].Split('/')[2];
            mResult.Zj4 = recordmodel.YL4.Split(';')[0].Split('/')[3];
            // The total wheelbase is read only when there are six or more entries, from index 5.
            // Index 4 is skipped.
            if (recordmodel.YL4.Split(';')[0].Split('/').Count() >= 6)
                mResult.Totalzj = recordmodel.YL4.Split(';')[0].Split('/')[5];
            mResult.Vanlenght = recordmodel.HXLENGTH;
            mResult.Vanwidth = recordmodel.HXWIDTH;
            mResult.Vanheight = recordmodel.HXHEIGHT;
            mResult.Mass = recordmodel.ZCZBZL;
            mResult.Lengthpd = recordmodel.LENGTHPD;
            mResult.Widthpd = recordmodel.WIDTHPD;
            mResult.Heightpd = recordmodel.HEIGHTPD;
            mResult.Headerpd = recordmodel.LBPD;
            // The wheelbase verdict is the whole fourth ';' part of YL4, left unsplit.
            mResult.Zjpd = recordmodel.YL4.Split(';')[3];
            // This needs GCZBZL to contain a ';'. The ";" marker yields an empty verdict.
            mResult.Masspd = recordmodel.GCZBZL.Split(';')[1];
            mResult.Totalpd = recordmodel.PDJG;
            // The test time is written in sortable "yyyy-MM-dd HH:mm:ss" form.
            mResult.TestTime = recordmodel.JCSJ.ToString("yyyy-MM-dd HH:mm:ss");
            // The upload flag is set only after writeTestResult returns. If that call throws,
            // nothing here catches it and the record is not marked.
            Form1.carinfinicontrol.writeTestResult(mResult,0);
            Form1.vcmlogin.setUploadSuccess(recordmodel.CLID,"Y");
            MessageBox.Show("上传成功");
        }

        #region 窗体

        /// <summary>
        /// Opens the photo panel for the selected record, using the stored front and back image
        /// paths, or a placeholder picture when a path is blank or the file is missing.
        /// </summary>
        private void buttonPicture_Click(object sender, EventArgs e)
        {
            // With no selection the click does nothing.
            if (selectID[0] != "")
            {
                recordModel recordmodel = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                string zclxname = recordmodel.CLLX.Split('_')[1];
                cllxModel zclxInfor = Form1.vcmlogin.getCllxContentByName(zclxname);
                IMAGEModel imageModel = Form1.vcmlogin.getImageDirByLSH(recordmodel.LSH);
                // An image lookup key of "-2" means no photo row exists for this serial number.
                if (imageModel.LSH == "-2")
                {
                    MessageBox.Show("没有查询到照片", "提示!");
                    return;
                }

                string frontphtotourl;
                // An empty stored path goes straight to the placeholder, without checking the
                // disk.
                if (imageModel.IMAGEFRONTDIR != "")
                {
                    // The stored path drops its first character and is appended to the startup
                    // folder. The file must exist there, or the placeholder is used.
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + imageModel.IMAGEFRONTDIR.Remove(0, 1)))
                        frontphtotourl = System.Windows.Forms.Application.StartupPath + imageModel.IMAGEFRONTDIR.Remove(0, 1);
                    else
                        frontphtotourl = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                else
                {
                    frontphtotourl = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                string backphotourl;
                if (imageModel.IMAGEBACKDIR != "")
                {
                    if (File.Exists(System.Windows.Forms.Application.StartupPath + imageModel.IMAGEBACKDIR.Remove(0, 1)))
                        backphotourl = System.Windows.Forms.Application.StartupPath + imageModel.IMAGEBACKDIR.Remove(0, 1);
                    else
                        backphotourl = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }
                else
                {
                    backphotourl = System.Windows.Forms.Application.StartupPath + @"\tempjpeg\errorimage.jpg";
                }

                panelPicture.Location = childLocation;
                panelPicture.Size=new Size(800, 500);
                // Backslashes are turned into forward slashes before the path is handed to the
                // PictureBox.
                pictureBoxFront.ImageLocation = frontphtotourl.Replace('\\', '/');
                pictureBoxBack.ImageLocation = backphotourl.Replace('\\', '/');
                panelPicture.Visible = true;
            }
        }

        private void buttonHiddenPicture_Click(object sender, EventArgs e)
        {
            panelPicture.Visible = false;
        }

        /// <summary>
        /// Deletes the selected detection record and its image entries, then reloads the history
        /// grid.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {           
            // Nothing happens with an empty grid or no selected row.
            if (dataGrid_waitcar.Rows.Count > 0)
            {
                if (selectID[0] != "")
                {
                    try
                    {
                        recordModel recordmodel = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                        string zclxname = recordmodel.CLLX.Split('_')[1];
                        cllxModel zclxInfor = Form1.vcmlogin.getCllxContentByName(zclxname);
                        IMAGEModel imageModel = Form1.vcmlogin.getImageDirByLSH(recordmodel.LSH);                      
                        // The image key is read before the record is deleted, and the image rows
                        // are removed right after the record.
                        Form1.vcmlogin.deleteCarDetectbyCLID(selectID[0]);
                        Form1.vcmlogin.deleteImagebyLSH(imageModel.LSH);
                        // The history list is refreshed by calling its button handler directly
                        // with the same sender and arguments.
                        buttonCheckInHistory_Click(sender, e);
                        // Any exception in the block is caught and dropped, so a failed deletion
                        // shows no message at all.
                        MessageBox.Show("删除成功");
                    }
                    catch
                    {

                    }
                }
            }
        }  

        private void button7_Click(object sender, EventArgs e)
        {
            panelModifyRecord.Visible = false;
        }

        /// <summary>
        /// Fills the modification-history panel with the records for the typed plate within the
        /// chosen date range, newest first.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {               
                // The shared table is cleared first, so rows from an earlier search do not stay in
                // the grid.
                dtrecord_wait.Rows.Clear();

                // Tables[0] is read right away. A failing query raises an exception that the empty
                // catch below swallows, and the panel then stays hidden.
                DataTable dt = Form1.vcmlogin.getAllModifyRecord(textBoxPlateAtWait.Text, dateTimeStart.Value, dateTimeEnd.Value).Tables[0];
                DataRow dr = null;
                if (dt != null)
                {
                    foreach (DataRow dd in dt.Rows)
                    {
                        dr = dtrecord_wait.NewRow();
                        dr["ID"] = dd["ID"].ToString();
                        // modifycontent holds "plate;original;current;reason". With fewer than
                        // four ';' parts, the indexing throws and the whole load stops.
                        dr["车牌号"] = dd["modifycontent"].ToString().Split(';')[0];
                        dr["原始数据"] = dd["modifycontent"].ToString().Split(';')[1];
                        dr["当前数据"] = dd["modifycontent"].ToString().Split(';')[2];
                        dr["修改原因"] = dd["modifycontent"].ToString().Split(';')[3];
                        dr["操作人员"] = dd["username"].ToString();
                        // The stored time is parsed and written again in a fixed format, so the
                        // column sorts in time order.
                        dr["修改时间"] = DateTime.Parse(dd["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                        dr["检测编号"] = dd["LSH"].ToString();
                        dtrecord_wait.Rows.Add(dr);
                    }
                    // ref_zt is held false while the grid is rebound, scrolled and sorted, and set
                    // back to true afterwards.
                    ref_zt = false;
                    dataGridViewModifyRecord.DataSource = dtrecord_wait;
                    // The saved scroll position Carwait_Scroll is restored only when there are
                    // rows. It must be a valid row index, or the assignment throws.
                    if (dataGridViewModifyRecord.Rows.Count >0)
                        dataGridViewModifyRecord.FirstDisplayedScrollingRowIndex = Carwait_Scroll;
                    // The sort runs after the scroll is restored, newest modification first.
                    dataGridViewModifyRecord.Sort(dataGridViewModifyRecord.Columns["修改时间"], ListSortDirection.Descending);
                    ref_zt = true;     
                }
                // The panel is shown even when the query returned no table.
                panelModifyRecord.Location = childLocation; 
                panelModifyRecord.Size=new Size(800,500);
                panelModifyRecord.Visible = true;
            }
            catch (Exception ex)
            {
               
            }
        }

        /// <summary>
        /// Shows the modification history for the selected record only, keyed by its serial number,
        /// in the same panel and table as the date-range search.
        /// </summary>
        private void 查看修改记录ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGrid_waitcar.Rows.Count > 0)
                {
                    if (selectID[0] != "")
                    {
                        recordModel recordmodel = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                        dtrecord_wait.Rows.Clear();
                        // For a missing record, the table stays cleared and the panel opens empty.
                        if (recordmodel.LSH != "-2")
                        {
                            // This overload of getAllModifyRecord filters by serial number instead
                            // of plate and dates.
                            DataTable dt = Form1.vcmlogin.getAllModifyRecord(recordmodel.LSH).Tables[0];
                            DataRow dr = null;
                            if (dt != null)
                            {
                                foreach (DataRow dd in dt.Rows)
                                {
                                    dr = dtrecord_wait.NewRow();
                                    dr["ID"] = dd["ID"].ToString();
                                    dr["车牌号"] = dd["modifycontent"].ToString().Split(';')[0];
                                    dr["原始数据"] = dd["modifycontent"].ToString().Split(';')[1];
                                    dr["当前数据"] = dd["modifycontent"].ToString().Split(';')[2];
                                    dr["修改原因"] = dd["modifycontent"].ToString().Split(';')[3];
                                    dr["操作人员"] = dd["username"].ToString();
                                    dr["修改时间"] = DateTime.Parse(dd["modifytime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                    dr["检测编号"] = dd["LSH"].ToString();
                                    dtrecord_wait.Rows.Add(dr);
                                }
                                ref_zt = false;
                                dataGridViewModifyRecord.DataSource = dtrecord_wait;  
                                if (dataGridViewModifyRecord.Rows.Count > 0)
                                    dataGridViewModifyRecord.FirstDisplayedScrollingRowIndex = Carwait_Scroll;
                                dataGridViewModifyRecord.Sort(dataGridViewModifyRecord.Columns["修改时间"], ListSortDirection.Descending);
                                ref_zt = true;
                            }
                        }
                    }
                }
                // The panel opens even without a selection. An exception thrown earlier skips
                // this, because the catch is empty.
                panelModifyRecord.Location = childLocation;
                panelModifyRecord.Size = new Size(800, 500);
                panelModifyRecord.Visible = true;
            }
            catch (Exception ex)
            {

            }
        }
        #endregion


        /// <summary>
        /// Opens the 2D view for the selected record, using the "2Darea.log" file that sits next to
        /// its contour log.
        /// </summary>
        private void button2D_Click(object sender, EventArgs e)
        {
            try
            {
                string path = "";
                recordModel record = Form1.vcmlogin.getCarInfatDetectListByCLID(selectID[0]);
                // The view is offered only for a found record that was tested for length, width
                // and height (LWH).
                if (record.CLID != "-2" && record.LWH == true)
                {
                    // Example: a YL3 of ".\data\contour.log" becomes StartupPath +
                    // "\data\2Darea.log". Remove(0,1) drops the first character of the stored
                    // path.
                    path = System.Windows.Forms.Application.StartupPath + record.YL3.Replace("contour.log", "2Darea.log").Remove(0,1);
                    view2D F_View2D = new view2D();

                    F_View2D.WindowState = FormWindowState.Maximized;
                    // The form is shown maximized before init_data loads the file, so the window
                    // may appear before its data.
                    F_View2D.Show();
                    F_View2D.init_data(path);
                }
                else
                {
                    MessageBox.Show("该车没有参检外廓尺寸,没有三维图可查看");
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged with its stack trace, so this catch adds no
                // handling of its own.
                throw;
            }
        }
    }
}
