/*
 * Receives text commands from another process through WM_COPYDATA, acts on them using the form's
 * test state, the vcmlogin lookups and the form controls, and answers each one through
 * ini.cDll.SendMess. Each command is a semicolon-separated string. Its first field names the
 * command and its second field is echoed back, so replies take the shape
 * command;second-field;code;message;extra-fields. LoginVehicle validates one pending vehicle,
 * stores it in carOnNet and sets isCarWaitOnNet. StartTest requires that flag and AbandonVehicle
 * clears it, while testStatusByte, which ReadTestStatus reports, is set to 1 on login and stop and
 * to 0 on abandon. The result and picture commands look up stored records by CLID, LSH, plate or
 * VIN and write selected fields into the reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Reporting.WinForms;
using SYS_MODEL;
using System.Linq;
using rod4plus;
using LedControl;
using ini;
using System.Media;
using Dynamometer;
using zhInter;
using zalviTo;
using xinDunInter;
using shangRaoInter;
using daLeiInter;
using weikeInter;
using gxlzInter;
using anhuiInter;
using ksbInter;
using yzxInter;
using bhInter;
using xlyInter;
using System.Management;
using VCM100login;
using System.IO.Ports;
using MatrixEquation;


namespace vehicleContour
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on the thread that owns the form's window, so every handler below can set control
        /// properties directly. Messages other than WM_COPYDATA reach base.WndProc at the end.
        /// Every WM_COPYDATA message is consumed here and never passed on.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The empty branch lets every other message fall through to the base.WndProc call at
            // the bottom.
            if (m.Msg != WM_COPYDATA)
            {
              
            }
            else
            {
                //用来接受其他进程发送过来的数据
                COPYDATASTRUCT cds = new COPYDATASTRUCT();
                // GetLParam marshals the memory that lParam points to into the COPYDATASTRUCT
                // layout. The instance created just above only supplies the type, and its own
                // contents are replaced.
                cds = (COPYDATASTRUCT)m.GetLParam(cds.GetType());
                string rMsg = cds.lpData;
                // Split keeps empty entries, so fields keep fixed positions even when some are
                // blank: "A;;B" gives three parts with an empty middle one. Split always returns
                // at least one element, so msgParts[0] exists even for an empty payload, and
                // "StartTest;7" gives "StartTest" and "7".
                string[] msgParts = rMsg.Split(new char[] { ';' });

                // This try handles only IndexOutOfRangeException, which is raised when a message
                // has fewer fields than its handler indexes. Handlers read msgParts by position
                // without checking Length first.
                try
                {
                // Command names are matched exactly and case-sensitively. An unknown name falls to
                // default and gets no reply at all.
                switch (msgParts[0])
                {
                    case "Verify":
                        // Logs the message with only the field at index 3, the password, replaced
                        // by ***. For example, "Verify;5;op;secret" is logged as
                        // "Verify;5;op;***".
                        ini.INIIO.saveLogInf(string.Join(";", msgParts.Select((part, index) => index == 3 ? "***" : part)));
                        // Verify expects the user in field 2 and the password in field 3. A
                        // message with fewer than four fields is answered by the outer handler.
                        string userID = msgParts[2];
                        string password = msgParts[3];
                        // Only a return value of "-2" from checkUserIsAlive counts as failure. Any
                        // other return value produces the code 1 reply.
                        if (vcmlogin.checkUserIsAlive(userID, password) != "-2")
                        {
                            // A success reply carries code 1 and an empty message field, the same
                            // shape the other handlers use for success.
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;该用户不存在;");
                        }
                        break;
                    case "TurnOffSystem"://工位机退出命令
                        ini.INIIO.saveLogInf(rMsg);
                        // The acknowledgement goes out before Close, so the requester is answered
                        // before the form starts closing.
                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        this.Close();
                        break;
                    case "TurnOffSystemManually":
                        ini.INIIO.saveLogInf(rMsg);
                        // Unlike TurnOffSystem, this closes without sending any reply.
                        this.Close();
                        break;
                    case "LoginVehicle":
                        ini.INIIO.saveLogInf(rMsg);
                        // Only one pending vehicle can exist. While isCarWaitOnNet is true, a new
                        // LoginVehicle is refused in the else branch below and carOnNet is not
                        // touched.
                        if (!isCarWaitOnNet)
                        {
                            // The record is built in this local and assigned to carOnNet only
                            // after every check has passed. Any early return therefore leaves the
                            // existing state unchanged.
                            carWaitModel carOnNetTemp = new carWaitModel();
                            carOnNetTemp.STATIONID = stationid;
                            // Field 6 is a type ID whose name is looked up through getNameByID
                            // with the 车辆类型 category.
                            string strcarType = vcmlogin.getNameByID(msgParts[6], "车辆类型", "ID");
                            cllxModel cllxModel = vcmlogin.getCllxContentByName(strcarType);

                            // CLLX becomes ID, underscore, name. For example, ID "B1" with name N
                            // gives "B1_N", so the StartsWith tests further down examine the first
                            // character of the ID.
                            carOnNetTemp.CLLX = msgParts[6] + "_" + strcarType;
                            carOnNetTemp.CLID = msgParts[2];
                            // Only the exact text "Y" turns a flag on. Anything else, including
                            // "y" or an empty field, means false.
                            carOnNetTemp.LWH = msgParts[9] == "Y" ? true : false;
                            carOnNetTemp.Hpzl = "";
                            // Field 4 is a two-digit code mapped to a label that keeps the code in
                            // parentheses, so "02" becomes "小型汽车(02)". Codes that are not listed,
                            // such as "99", are stored as received.
                            switch (msgParts[4])
                            {
                                case "01"://大型汽车(01) 
                                    carOnNetTemp.Hpzl = "大型汽车(01)";
                                    break;
                                case "02":
                                    carOnNetTemp.Hpzl = "小型汽车(02)";
                                    break;
                                case "03":
                                    carOnNetTemp.Hpzl = "使馆汽车(03)";
                                    break;
                                case "04":
                                    carOnNetTemp.Hpzl = "领馆汽车(04)";
                                    break;
                                case "05":
                                    carOnNetTemp.Hpzl = "境外汽车(05)";
                                    break;
                                case "06":
                                    carOnNetTemp.Hpzl = "外籍汽车(06)";
                                    break;
                                case "07":
                                    carOnNetTemp.Hpzl = "两三轮摩托车(07)";
                                    break;
                                case "08":
                                    carOnNetTemp.Hpzl = "轻便摩托车(08)";
                                    break;
                                case "09":
                                    carOnNetTemp.Hpzl = "使馆摩托车(09)";
                                    break;
                                case "10":
                                    carOnNetTemp.Hpzl = "领馆摩托车(10)";
                                    break;
                                case "11":
                                    carOnNetTemp.Hpzl = "境外摩托车(11)";
                                    break;
                                case "12":
                                    carOnNetTemp.Hpzl = "外籍摩托车(12)";
                                    break;
                                case "13":
                                    carOnNetTemp.Hpzl = "低速车(13)";
                                    break;
                                case "14":
                                    carOnNetTemp.Hpzl = "拖拉机(14)";
                                    break;
                                case "15":
                                    carOnNetTemp.Hpzl = "挂车(15)";
                                    break;
                                case "16":
                                    carOnNetTemp.Hpzl = "教练汽车(16)";
                                    break;
                                case "17":
                                    carOnNetTemp.Hpzl = "教练摩托车(17)";
                                    break;
                                case "18":
                                    carOnNetTemp.Hpzl = "试验汽车(18)";
                                    break;
                                case "19":
                                    carOnNetTemp.Hpzl = "试验摩托车(19)";
                                    break;
                                case "20":
                                    carOnNetTemp.Hpzl = "临时入境汽车(20)";
                                    break;
                                case "21":
                                    carOnNetTemp.Hpzl = "临时入境摩托车(21)";
                                    break;
                                case "22":
                                    carOnNetTemp.Hpzl = "临时行驶车(22)";
                                    break;
                                case "23":
                                    carOnNetTemp.Hpzl = "警用汽车(23)";
                                    break;
                                case "24":
                                    carOnNetTemp.Hpzl = "警用摩托(24)";
                                    break;
                                case "25":
                                    carOnNetTemp.Hpzl = "原农机号牌(25)";
                                    break;
                                case "51":
                                    carOnNetTemp.Hpzl = "大型新能源汽车(51)";
                                    break;
                                case "52":
                                    carOnNetTemp.Hpzl = "小型新能源汽车(52)";
                                    break;
                                default:
                                    carOnNetTemp.Hpzl = msgParts[4];
                                    break;

                            }
                            carOnNetTemp.Jccs = "1";
                            // Fields 10 and 11 are read only when LWH is on. With LWH off, LB and
                            // ZJ are forced false whatever the message says, so neither can be set
                            // on its own.
                            if (carOnNetTemp.LWH)
                            {
                                carOnNetTemp.LB = msgParts[10] == "Y" ? true : false;
                                carOnNetTemp.ZJ = msgParts[11] == "Y" ? true : false;

                            }
                            else
                            {
                                carOnNetTemp.LB = false;
                                carOnNetTemp.ZJ = false;

                            }
                            // Field 12 is read whatever LWH is. A message shorter than 13 fields
                            // throws here and gets the outer handler's generic format reply.
                            carOnNetTemp.ZBZL = msgParts[12] == "Y" ? true : false;
                            // HX is always false for a login made through this path, so checkBoxHX
                            // is cleared later.
                            carOnNetTemp.HX = false;
                            // The empty-CLID check runs after fields up to 12 have been read. A
                            // message that is both short and lacking an ID therefore gets the
                            // format-error reply rather than this one.
                            if (carOnNetTemp.CLID == "")
                            {
                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;外观ID号不能为空;");
                                return;

                            }
                            carOnNetTemp.YL7 = "";
                            // The first character of the type ID, B or G, selects special plate
                            // handling. YL7 stays empty unless this branch runs with a non-zero
                            // GcTestStyle.
                            if (carOnNetTemp.CLLX.StartsWith("B") || carOnNetTemp.CLLX.StartsWith("G"))
                            {
                                // With GcTestStyle 0, the plate is combined with the plate in
                                // field 8: plate A1 and field 8 T2 give "A1(T2牵)". The login is
                                // then refused unless a record for T2 exists, and a returned CLID
                                // of "-2" means no record was found.
                                if (backdata.GcTestStyle == 0)
                                {
                                    carOnNetTemp.CLHP = msgParts[3] + "(" + msgParts[8] + "牵)";
                                    recordModel carDetectTrans = vcmlogin.getCarInfatDetectList(msgParts[8]);
                                    if (carDetectTrans.CLID == "-2")
                                    {
                                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有找到牵引车的相关数据;");
                                        return;
                                    }
                                }
                                else
                                {
                                    // With any other GcTestStyle, the plate is kept as sent and
                                    // field 8 is kept separately in YL7 with no lookup.
                                    carOnNetTemp.CLHP = msgParts[3];
                                    carOnNetTemp.YL7 = msgParts[8];
                                }
                            }
                            else
                            {
                                carOnNetTemp.CLHP = msgParts[3];
                            }
                            carOnNetTemp.VIN = msgParts[5];
                            carOnNetTemp.CPYS = "";
                            // Field 7 holds CZ, Fdjhm and Ppxh separated by commas. "a,b,c" fills
                            // all three, and any pieces after the third are ignored.
                            string[] CZFdjhmAndppxh = msgParts[7].Split(new char[] { ',' });
                            // With fewer than three pieces, the whole field, commas included, goes
                            // into CZ and the other two are left blank. For example, "a,b" stores
                            // "a,b" in CZ.
                            if (CZFdjhmAndppxh.Count() >= 3)
                            {
                                carOnNetTemp.CZ = CZFdjhmAndppxh[0];
                                carOnNetTemp.Fdjhm = CZFdjhmAndppxh[1];
                                carOnNetTemp.Ppxh = CZFdjhmAndppxh[2];
                            }
                            else
                            {
                                carOnNetTemp.CZ = msgParts[7];
                                carOnNetTemp.Fdjhm = "";
                                carOnNetTemp.Ppxh = "";
                            }
                            // ZZL defaults to 2500. The empty catch below keeps that default when
                            // field 22 is missing, non-numeric or out of int range, so "abc"
                            // leaves 2500.
                            int ZZL = 2500;
                            try
                            {
                                ZZL = int.Parse(msgParts[22]);
                            }
                            catch
                            { }
                            // The *Temp strings hold the two halves of fields 13 to 15 when they
                            // are written as value|value. length1589Write records whether all
                            // three second halves were supplied.
                            bool length1589Write = false;
                            string length1589Temp = "";
                            string width1589Temp = "";
                            string height1589Temp = "";
                            string gb1589LengthTemp = "";
                            string gb1589WidthTemp = "";
                            string gb1589HeightTemp = "";
                            // Unlike the outer handler, this catch takes any exception, including
                            // index errors from fields 13 to 21. It sends the generic format reply
                            // before anything has been stored.
                            try
                            {
                                // LB and ZJ are already false whenever LWH is off, so in effect
                                // this requires LWH or ZBZL.
                                if (!carOnNetTemp.LWH && !carOnNetTemp.LB && !carOnNetTemp.ZJ && !carOnNetTemp.ZBZL)
                                {

                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;至少选择一个测试项;");
                                    return;

                                }
                                if (carOnNetTemp.LWH)
                                {
                                    // "12000|11990" splits into the standard value 12000 and a
                                    // second value 11990, which is kept for the GB1589 length box.
                                    // Without a bar the second value is blank, and with more bars,
                                    // as in "1|2|3", only the first two pieces are used.
                                    if (msgParts[13].Contains("|"))
                                    {
                                        length1589Temp = msgParts[13].Split(new char[] { '|' })[0];
                                        gb1589LengthTemp = msgParts[13].Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        length1589Temp = msgParts[13];
                                        gb1589LengthTemp = "";
                                    }
                                    if (msgParts[14].Contains("|"))
                                    {
                                        width1589Temp = msgParts[14].Split(new char[] { '|' })[0];
                                        gb1589WidthTemp = msgParts[14].Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        width1589Temp = msgParts[14];
                                        gb1589WidthTemp = "";
                                    }
                                    if (msgParts[15].Contains("|"))
                                    {
                                        height1589Temp = msgParts[15].Split(new char[] { '|' })[0];
                                        gb1589HeightTemp = msgParts[15].Split(new char[] { '|' })[1];
                                    }
                                    else
                                    {
                                        height1589Temp = msgParts[15];
                                        gb1589HeightTemp = "";
                                    }

                                    // Every standard value follows the same rule. Empty or 0 is
                                    // stored as empty, any other integer is stored as the original
                                    // text, and text that is not an integer rejects the whole
                                    // login with a message naming the field. For example, "0"
                                    // becomes "" and "08000" is stored as "08000".
                                    if (length1589Temp != "")
                                    {
                                        int length1589;
                                        // TryParse also fails for numbers outside the int range,
                                        // such as "99999999999", so those are rejected as
                                        // non-numeric too.
                                        if (int.TryParse(length1589Temp, out length1589))
                                        {
                                            if (length1589 == 0)
                                            {
                                                carOnNetTemp.LENGTHBZ = "";
                                            }
                                            else
                                            {
                                                carOnNetTemp.LENGTHBZ = length1589Temp;

                                                // A non-zero standard length above 5500 clears
                                                // checkBoxBlackCar, and 5500 or less ticks it. An
                                                // empty or zero length leaves the box unchanged.
                                                if (length1589 > 5500)
                                                {
                                                    checkBoxBlackCar.Checked = false;
                                                }
                                                else
                                                    checkBoxBlackCar.Checked = true;
                                            }
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;长度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.LENGTHBZ = "";
                                    // Width, and height below it, follow the same empty, zero or
                                    // integer rule as length but do not touch any checkbox.
                                    if (width1589Temp != "")
                                    {
                                        int width1589;
                                        if (int.TryParse(width1589Temp, out width1589))
                                        {
                                            if (width1589 == 0)
                                            {
                                                carOnNetTemp.WIDTHBZ = "";
                                            }
                                            else
                                                carOnNetTemp.WIDTHBZ = width1589Temp;
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;宽度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.WIDTHBZ = width1589Temp;

                                    if (height1589Temp != "")
                                    {
                                        int height1589;
                                        if (int.TryParse(height1589Temp, out height1589))
                                        {
                                            if (height1589 == 0)
                                            {
                                                carOnNetTemp.HEIGHTBZ = "";
                                            }
                                            else
                                                carOnNetTemp.HEIGHTBZ = height1589Temp;
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;高度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.HEIGHTBZ = height1589Temp;

                                    // The GB1589 text boxes are filled from the message only when
                                    // all three second halves are present. Otherwise init_gb1589xz
                                    // is called with the record near the end.
                                    if (gb1589LengthTemp != "" && gb1589WidthTemp != "" && gb1589HeightTemp != "")
                                        length1589Write = true;
                                    else
                                        length1589Write = false;

                                    // The standard from field 16 is taken only when LB is on.
                                    // Otherwise it is blank, and field 16 is not even read.
                                    if (carOnNetTemp.LB)
                                    {
                                        if (msgParts[16] != "")
                                        {
                                            int lb1589;
                                            if (int.TryParse(msgParts[16], out lb1589))
                                            {
                                                if (lb1589 == 0)
                                                {
                                                    carOnNetTemp.LBBZ = "";
                                                }
                                                else
                                                    carOnNetTemp.LBBZ = msgParts[16];
                                            }
                                            else
                                            {
                                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;栏板高度格式不正常，非数据格式;");
                                                return;

                                            }
                                        }
                                        else
                                            carOnNetTemp.LBBZ = msgParts[16];
                                    }
                                    else
                                        carOnNetTemp.LBBZ = "";

                                    // Field 20 holds five spacings separated by '/', with absent
                                    // ones left empty, as in "3200/1350///". Fewer than five
                                    // pieces rejects the login, and pieces after the fifth are
                                    // kept in YL3 but never checked.
                                    carOnNetTemp.YL3 = msgParts[20];
                                    carOnNetTemp.zs = 1;
                                    if (carOnNetTemp.YL3.Split(new char[] { '/' }).Count() < 5)
                                    {

                                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;轴距格式不正确，标准格式为\"轴距1/轴距2/轴距3/轴距4/轴距5\"，其中不存在的轴距用空代替，如\"2600////\";");
                                        return;
                                    }
                                    string[] sArray = carOnNetTemp.YL3.Split(new char[] { '/' });
                                    // i runs from 1 to 5 so the reply can name the spacing by
                                    // position. zs starts at 1 and gains one for every filled
                                    // piece that parses, so "3200/1350///" ends with zs equal to
                                    // 3.
                                    for (int i = 1; i <= 5; i++)
                                    {
                                        if (sArray[i - 1] != "")
                                        {
                                            int result;
                                            if (int.TryParse(sArray[i - 1], out result))
                                            {
                                                carOnNetTemp.zs++;
                                                // A zero spacing rejects the login and names its
                                                // position. For example, "3200/0///" is refused for
                                                // 轴距2.
                                                if (result == 0)
                                                {
                                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;轴距" + i + "不能为0;");
                                                    return;
                                                }

                                            }
                                            else
                                            {
                                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;轴距" + i + "格式不正常，非数据格式;");
                                                return;
                                            }
                                        }
                                    }

                                    // Fields 17 to 19 use the same empty, zero or integer rule for
                                    // the HX standards. They are read only when LWH is on.
                                    if (msgParts[17] != "")
                                    {
                                        int length1589;
                                        if (int.TryParse(msgParts[17], out length1589))
                                        {
                                            if (length1589 == 0)
                                            {
                                                carOnNetTemp.HXLENGTHBZ = "";
                                            }
                                            else
                                                carOnNetTemp.HXLENGTHBZ = msgParts[17];
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;货箱长度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.HXLENGTHBZ = msgParts[17];
                                    if (msgParts[18] != "")
                                    {
                                        int length1589;
                                        if (int.TryParse(msgParts[18], out length1589))
                                        {
                                            if (length1589 == 0)
                                            {
                                                carOnNetTemp.HXWIDTHBZ = "";
                                            }
                                            else
                                                carOnNetTemp.HXWIDTHBZ = msgParts[18];
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;货箱宽度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.HXWIDTHBZ = msgParts[18];
                                    if (msgParts[19] != "")
                                    {
                                        int height1589;
                                        if (int.TryParse(msgParts[19], out height1589))
                                        {
                                            if (height1589 == 0)
                                            {
                                                carOnNetTemp.HXHEIGHTBZ = "";
                                            }
                                            else
                                                carOnNetTemp.HXHEIGHTBZ = msgParts[19];
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;货箱高度格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.HXHEIGHTBZ = msgParts[19];


                                }
                                else
                                {
                                    // Without LWH, every dimension standard is blanked and YL3 is
                                    // set to "////". That string splits into exactly five empty
                                    // pieces, so the ZJ1 to ZJ5 boxes below can still index 0 to
                                    // 4.
                                    carOnNetTemp.LENGTHBZ = "";
                                    carOnNetTemp.WIDTHBZ = "";
                                    carOnNetTemp.HEIGHTBZ = "";
                                    carOnNetTemp.LBBZ = "";
                                    carOnNetTemp.HXLENGTHBZ = "";
                                    carOnNetTemp.HXWIDTHBZ = "";
                                    carOnNetTemp.HXHEIGHTBZ = "";
                                    carOnNetTemp.YL3 = "////";
                                }


                                // Field 21 goes into YL4 under the same rule, and only when ZBZL
                                // is on. Otherwise YL4 is blank.
                                if (carOnNetTemp.ZBZL)
                                {
                                    if (msgParts[21] != "")
                                    {
                                        int length1589;
                                        if (int.TryParse(msgParts[21], out length1589))
                                        {
                                            if (length1589 == 0)
                                            {
                                                carOnNetTemp.YL4 = "";
                                            }
                                            else
                                                carOnNetTemp.YL4 = msgParts[21];
                                        }
                                        else
                                        {
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;整备质量格式不正常，非数据格式;");
                                            return;

                                        }
                                    }
                                    else
                                        carOnNetTemp.YL4 = msgParts[21];
                                }
                                else
                                {
                                    carOnNetTemp.YL4 = "";
                                }
                            }
                            catch
                            {
                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;数据格式有误;");
                                return;
                            }
                            // This point is reached only after all validation has passed. Field 23
                            // is read outside the inner try, so a message with exactly 23 fields
                            // is answered by the outer handler before anything is stored.
                            carOnNetTemp.DLSJ = DateTime.Now;
                            carOnNetTemp.YL1 = msgParts[23];
                            // YL6 stores ZZL as text, which is either the parsed field 22 or the
                            // default 2500. YL5 is always the same fixed string for logins made
                            // this way.
                            carOnNetTemp.YL6 = ZZL + "";
                            carOnNetTemp.YL8 = "";
                            carOnNetTemp.YL5 = "20000/3000/4200";
                            // UseXz and the five *Wc values are taken from tcptestbccs as they
                            // stand when the login arrives.
                            carOnNetTemp.UseXz = tcptestbccs.UseXz;
                            carOnNetTemp.lengthWc = tcptestbccs.lengthWc;
                            carOnNetTemp.widthWc = tcptestbccs.widthWc;
                            carOnNetTemp.heightWc = tcptestbccs.heightWc;
                            carOnNetTemp.zbzlWc = tcptestbccs.zbzlWc;
                            carOnNetTemp.lbWc = tcptestbccs.lbWc;
                            // Storing happens here, in this order: set the waiting flag, assign
                            // carOnNet, then acknowledge. The form controls are filled only after
                            // the requester has been told the login succeeded.
                            isCarWaitOnNet = true;
                            carOnNet = carOnNetTemp;
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                            //界面状态赋值

                            comboBoxCLPH.Text = carOnNetTemp.CLHP;
                            comboBoxCLLX.Text = carOnNetTemp.CLLX;
                            comboBoxHpzl.Text = carOnNetTemp.Hpzl;
                            textBoxPpxh.Text = carOnNetTemp.Ppxh;
                            textBoxFdjh.Text = carOnNetTemp.Fdjhm;
                            textBoxCZ.Text = carOnNetTemp.CZ;
                            comboBoxCpys.Text = carOnNetTemp.CPYS;
                            // A YL1 value of "1" selects entry 1 of comboBoxJCLX, and any other
                            // value selects entry 0.
                            comboBoxJCLX.SelectedIndex = (carOnNetTemp.YL1 == "1" ? 1 : 0);
                            textBoxZBZL.Text = carOnNetTemp.YL4;
                            textBoxLENGTH.Text = carOnNetTemp.LENGTHBZ;
                            textBoxWIDTH.Text = carOnNetTemp.WIDTHBZ;
                            textBoxHEIGHT.Text = carOnNetTemp.HEIGHTBZ;
                            textBoxZZL.Text = ZZL + "";
                            // YL3 is certain to have at least five pieces here, either from the
                            // five-piece check above or from the "////" default.
                            textBoxZJ1.Text = carOnNetTemp.YL3.Split(new char[] { '/' })[0];
                            textBoxZJ2.Text = carOnNetTemp.YL3.Split(new char[] { '/' })[1];
                            textBoxZJ3.Text = carOnNetTemp.YL3.Split(new char[] { '/' })[2];
                            textBoxZJ4.Text = carOnNetTemp.YL3.Split(new char[] { '/' })[3];
                            textBoxZJ5.Text = carOnNetTemp.YL3.Split(new char[] { '/' })[4];

                            checkBoxLWH.Checked = carOnNetTemp.LWH;
                            checkBoxLB.Checked = carOnNetTemp.LB;
                            checkBoxZJ.Checked = carOnNetTemp.ZJ;
                            checkBoxZBZL.Checked = carOnNetTemp.ZBZL;
                            checkBoxHX.Checked = carOnNetTemp.HX;
                            // A testStatusByte of 1 is what ReadTestStatus reports as a vehicle
                            // waiting to be tested.
                            testStatusByte = 1;
                            if (length1589Write)
                            {
                                textBoxGB1589LENGTH.Text = gb1589LengthTemp;
                                textBoxGB1589WIDTH.Text = gb1589WidthTemp;
                                textBoxGB1589HEIGHT.Text = gb1589HeightTemp;
                            }
                            else
                            {
                                // When any of the three second values was missing, the GB1589
                                // boxes are left to init_gb1589xz, which receives the stored
                                // record.
                                init_gb1589xz(carOnNetTemp);
                            }
                            // The waiting list is refreshed last, after carOnNet and every control
                            // have been set.
                            init_waitList();

                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;已有车辆在待检列表;");

                        }
                        break;
                    case "AbandonVehicle"://弃检命令
                        ini.INIIO.saveLogInf(rMsg);

                        // This clears the waiting flag and resets testStatusByte even when no
                        // vehicle is pending, and it always replies success. carOnNet keeps its
                        // last value.
                        isCarWaitOnNet = false;
                        testStatusByte = 0;
                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        init_waitList();

                        break;
                    case "CreateBackGround"://创建背景
                        ini.INIIO.saveLogInf(rMsg);
                        // createBackground receives the command name and the echoed id. No reply
                        // is sent from here.
                        createBackground(msgParts[0], msgParts[1]);
                        break;
                    case "ReadBackground"://返回背景数据
                        ini.INIIO.saveLogInf(rMsg);
                        // All three background flags must be set. The reply then carries
                        // backdata.WIDTH, the left and right edgeY2 values and frontheight.
                        if (isCreateBackgroundFinishedLeft && isCreateBackgroundFinishedRight && isCreateBackgroundFinishedFront)
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + backdata.WIDTH + ";" + leftlaserinfo.edgeY2 + ";" + rightlaserinfo.edgeY2 + ";" + backdistancedata.frontheight + ";");

                        }
                        else
                        {
                            // The failure reply carries four zeros, so it keeps the same number of
                            // trailing fields as the success reply.
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;背景尚未创建;0;0;0;0;");
                        }
                        break;
                    case "ReadTestStatus"://是否正在检测

                        ini.INIIO.saveLogInf(rMsg);
                        // With no vehicle waiting, the reply is code 1 whatever testStatusByte
                        // holds.
                        if (isCarWaitOnNet)
                        {
                            // testStatusByte maps to reply codes as follows: 0 gives 1, and 1 to 4
                            // give -1 to -4. Any other value gives -1 with the same text as state
                            // 2.
                            switch (testStatusByte)
                            {
                                case 0:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                                    break;
                                case 1:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;车辆在待检中;");
                                    break;
                                case 2:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-2;车辆正在检测中;");
                                    break;
                                case 3:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-3;车辆已进龙门架;");
                                    break;
                                case 4:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-4;车辆已出龙门架;");
                                    break;
                                default:
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;车辆正在检测中;");
                                    break;
                            }
                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        }
                        break;
                    case "StopTest"://停止检测
                        ini.INIIO.saveLogInf(rMsg);
                        if (isStartTest)
                        {
                            // testStatusByte returns to 1 before stopTest runs, and isCarWaitOnNet
                            // is left set. A later ReadTestStatus therefore reports the vehicle as
                            // waiting again.
                            testStatusByte = 1;
                            stopTest();
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        }
                        else
                        {

                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有车辆在检测中;");
                        }
                        break;
                    case "PrintReport"://打印报告
                        ini.INIIO.saveLogInf(rMsg);

                        // Field 2 is checked against 检测记录. On success, autoPrintbyClid receives
                        // the id, the command and the echoed id, and no reply is sent from here.
                        if (vcmlogin.checkIDIsAlive(msgParts[2], "检测记录"))
                        {
                            printcontrol.autoPrintbyClid(msgParts[2], msgParts[0], msgParts[1]);

                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检测数据;");

                        }
                        break;
                    case "StartTest"://启动检测
                        ini.INIIO.saveLogInf(rMsg);
                        if (!isCarWaitOnNet)
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有车辆在待检列表;");
                        }
                        else
                        {
                            // startTest receives the command and the echoed id. No reply is sent
                            // from this branch when a vehicle is waiting.
                            startTest(msgParts[0], msgParts[1]);
                        }
                        break;
                    case "ReadTestResult"://返回检测数据

                        ini.INIIO.saveLogInf(rMsg);

                        if (vcmlogin.checkIDIsAlive(msgParts[2], "检测记录"))
                        {

                            recordModel carDetectTrans = vcmlogin.getCarInfatDetectListByCLID(msgParts[2]);

                            // The reply holds 18 fields in a fixed order: LENGTH, WIDTH, HEIGHT,
                            // LBLEFT, LBRIGHT, YL4 piece 0, HXLENGTH, HXWIDTH, HXHEIGHT, ZCZBZL,
                            // the four *PD values, YL4 piece 3, GCZBZL piece 1, PDJG and JCSJ as
                            // yyyy-MM-dd HH:mm:ss. YL4 needs at least four ';' pieces and GCZBZL
                            // at least two, or the outer handler sends the format-error reply.
                            String detectData = carDetectTrans.LENGTH + ";" + carDetectTrans.WIDTH + ";" + carDetectTrans.HEIGHT + ";" + carDetectTrans.LBLEFT + ";" + carDetectTrans.LBRIGHT + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[0] + ";" + carDetectTrans.HXLENGTH + ";" + carDetectTrans.HXWIDTH + ";" + carDetectTrans.HXHEIGHT + ";" + carDetectTrans.ZCZBZL + ";" + carDetectTrans.LENGTHPD + ";" + carDetectTrans.WIDTHPD + ";" + carDetectTrans.HEIGHTPD + ";" + carDetectTrans.LBPD + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[3] + ";" + carDetectTrans.GCZBZL.Split(new char[] { ';' })[1] + ";" + carDetectTrans.PDJG + ";" + carDetectTrans.JCSJ.ToString("yyyy-MM-dd HH:mm:ss") + ";";
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + detectData);
                        }
                        else
                        {
                            // The not-found reply puts empty fields after the message where the
                            // data fields would go.
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检测数据;" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";;");

                        }
                        break;
                    case "ReadTestResultByLSH"://根据流水号返回检测数据
                        ini.INIIO.saveLogInf(rMsg);
                        if (vcmlogin.checkLSHIsAlive(msgParts[2], "检测记录"))
                        {
                            // This uses the same 18-field layout as ReadTestResult, but the record
                            // is found by the LSH in field 2.
                            recordModel carDetectTrans = vcmlogin.getCarInfatDetectListByLSH(msgParts[2]);
                            String detectData = carDetectTrans.LENGTH + ";" + carDetectTrans.WIDTH + ";" + carDetectTrans.HEIGHT + ";" + carDetectTrans.LBLEFT + ";" + carDetectTrans.LBRIGHT + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[0] + ";" + carDetectTrans.HXLENGTH + ";" + carDetectTrans.HXWIDTH + ";" + carDetectTrans.HXHEIGHT + ";" + carDetectTrans.ZCZBZL + ";" + carDetectTrans.LENGTHPD + ";" + carDetectTrans.WIDTHPD + ";" + carDetectTrans.HEIGHTPD + ";" + carDetectTrans.LBPD + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[3] + ";" + carDetectTrans.GCZBZL.Split(new char[] { ';' })[1] + ";" + carDetectTrans.PDJG + ";" + carDetectTrans.JCSJ.ToString("yyyy-MM-dd HH:mm:ss") + ";";

                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + detectData);
                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检测数据;" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";;");
                        }
                        break;
                    case "ReadTestResultByPlate"://根据车牌查资料并返回检测数据
                        ini.INIIO.saveLogInf(rMsg);
                        // The code in field 3 is turned into a name through getNameByID with the
                        // 车牌颜色 category. That name and the plate in field 2 are passed to both the
                        // existence check and the lookup.
                        string hpzlByPlate = vcmlogin.getNameByID(msgParts[3], "车牌颜色", "ID");
                        if (vcmlogin.checkHPIsAlive(msgParts[2], hpzlByPlate, "检测记录"))
                        {
                            string detectData = "";

                            recordModel carDetectTrans = vcmlogin.getCarInfatDetectListbyPlate(msgParts[2], hpzlByPlate);
                            detectData = carDetectTrans.LENGTH + ";" + carDetectTrans.WIDTH + ";" + carDetectTrans.HEIGHT + ";" + carDetectTrans.LBLEFT + ";" + carDetectTrans.LBRIGHT + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[0] + ";" + carDetectTrans.HXLENGTH + ";" + carDetectTrans.HXWIDTH + ";" + carDetectTrans.HXHEIGHT + ";" + carDetectTrans.ZCZBZL + ";" + carDetectTrans.LENGTHPD + ";" + carDetectTrans.WIDTHPD + ";" + carDetectTrans.HEIGHTPD + ";" + carDetectTrans.LBPD + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[3] + ";" + carDetectTrans.GCZBZL.Split(new char[] { ';' })[1] + ";" + carDetectTrans.PDJG + ";" + carDetectTrans.JCSJ.ToString("yyyy-MM-dd HH:mm:ss") + ";";
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + detectData);


                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检测数据;" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";;");
                        }
                        break;
                    case "ReadTestResultByVIN"://根据vin查资料并返回检测数据
                        ini.INIIO.saveLogInf(rMsg);
                        if (vcmlogin.checkVINIsAlive(msgParts[2], "检测记录"))
                        {
                            string detectData = "";
                            // This uses the same 18-field layout, with the record found by the VIN
                            // in field 2.
                            recordModel carDetectTrans = vcmlogin.getCarInfatDetectListbyVIN(msgParts[2]);

                            detectData = carDetectTrans.LENGTH + ";" + carDetectTrans.WIDTH + ";" + carDetectTrans.HEIGHT + ";" + carDetectTrans.LBLEFT + ";" + carDetectTrans.LBRIGHT + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[0] + ";" + carDetectTrans.HXLENGTH + ";" + carDetectTrans.HXWIDTH + ";" + carDetectTrans.HXHEIGHT + ";" + carDetectTrans.ZCZBZL + ";" + carDetectTrans.LENGTHPD + ";" + carDetectTrans.WIDTHPD + ";" + carDetectTrans.HEIGHTPD + ";" + carDetectTrans.LBPD + ";" + carDetectTrans.YL4.Split(new char[] { ';' })[3] + ";" + carDetectTrans.GCZBZL.Split(new char[] { ';' })[1] + ";" + carDetectTrans.PDJG + ";" + carDetectTrans.JCSJ.ToString("yyyy-MM-dd HH:mm:ss") + ";";
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + detectData);


                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检测数据;" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";" + ";;");
                        }
                        break;
                    case "ReadCapturePicture"://请求图片数据
                        ini.INIIO.saveLogInf(rMsg);
                        if (vcmlogin.checkIDIsAlive(msgParts[2], "检测记录"))
                        {


                            recordModel recordMod = vcmlogin.getCarInfatDetectListByCLID(msgParts[2]);
                            // getImageDirByLSH reports a missing image row by returning LSH "-2".
                            IMAGEModel imgResult = vcmlogin.getImageDirByLSH(recordMod.LSH);
                            if (imgResult.LSH == "-2")
                            {

                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有找到图片记录;" + ";" + ";");
                            }
                            else
                            {
                                // The first character of each stored path is dropped before the
                                // path is appended to startup. For example, ".\img\f.jpg" with
                                // startup "C:\app" becomes "C:\app\img\f.jpg".
                                imgResult.IMAGEFRONTDIR = imgResult.IMAGEFRONTDIR.Remove(0, 1);
                                imgResult.IMAGEBACKDIR = imgResult.IMAGEBACKDIR.Remove(0, 1);

                                string path1 = startup + imgResult.IMAGEFRONTDIR;
                                string path2 = startup + imgResult.IMAGEBACKDIR;



                                // Both files must exist for success. The reply lists the front
                                // image, then the back image.
                                if (File.Exists(path1) && File.Exists(path2))
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + path1 + ";" + path2 + ";");
                                else
                                {



                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;图片被移动或删除;" + ";" + ";");

                                }

                            }
                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检记录;" + ";" + ";");


                        }
                        break;
                    case "Read2DPicture"://请求二维图数据
                        ini.INIIO.saveLogInf(rMsg);


                        if (vcmlogin.checkIDIsAlive(msgParts[2], "检测记录"))
                        {


                            recordModel recordMod = vcmlogin.getCarInfatDetectListByCLID(msgParts[2]);
                            IMAGEModel imgResult = vcmlogin.getImageDirByLSH(recordMod.LSH);

                            if (imgResult.LSH == "-2")
                            {

                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有找到图片记录;" + ";" + ";");
                            }
                            else
                            {
                                // The 2D images sit next to the capture images. The last four
                                // characters, the extension, are replaced with "Laser.jpg", so
                                // ".\img\f.jpg" becomes ".\img\fLaser.jpg" before the first
                                // character is dropped as in ReadCapturePicture.
                                imgResult.IMAGEFRONTDIR = imgResult.IMAGEFRONTDIR.Remove(imgResult.IMAGEFRONTDIR.Length - 4, 4) + "Laser.jpg";
                                imgResult.IMAGEBACKDIR = imgResult.IMAGEBACKDIR.Remove(imgResult.IMAGEBACKDIR.Length - 4, 4) + "Laser.jpg";
                                imgResult.IMAGEFRONTDIR = imgResult.IMAGEFRONTDIR.Remove(0, 1);
                                imgResult.IMAGEBACKDIR = imgResult.IMAGEBACKDIR.Remove(0, 1);

                                string path1 = startup + imgResult.IMAGEFRONTDIR;
                                string path2 = startup + imgResult.IMAGEBACKDIR;

                                if (File.Exists(path1) && File.Exists(path2))
                                    ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + path1 + ";" + path2 + ";");
                                else
                                {


                                    // When the Laser files are missing, they are rebuilt, but only
                                    // for records with LWH set.
                                    string pt = "";

                                    if (recordMod.LWH)
                                    {
                                        // The record's YL3, minus its first character, is appended
                                        // to Application.StartupPath to locate the process data
                                        // file passed to init_data.
                                        pt = Application.StartupPath + recordMod.YL3.Remove(0, 1);

                                        // vehicleLength and vehicleheight are form fields set from
                                        // the record before init_data runs. int.Parse accepts only
                                        // integer text.
                                        vehicleLength = int.Parse(recordMod.LENGTH);
                                        vehicleheight = int.Parse(recordMod.HEIGHT);


                                        // When init_data succeeds, imgLaser1 and imgLaser2 are
                                        // written to fixed files under picture, which every such
                                        // request overwrites. The reply lists the top image first
                                        // and the front image second.
                                        if (printcontrol.init_data(pt))
                                        {

                                            Emgu.CV.CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laser2DFront.jpg", imgLaser1, IntPtr.Zero);
                                            Emgu.CV.CvInvoke.cvSaveImage(Application.StartupPath + "\\picture\\laser2DTop.jpg", imgLaser2, IntPtr.Zero);

                                            path1 = Application.StartupPath + "\\picture\\laser2DTop.jpg";
                                            path2 = Application.StartupPath + "\\picture\\laser2DFront.jpg";
                                            if (File.Exists(path1) && File.Exists(path2))
                                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;" + path1 + ";" + path2 + ";");
                                            else
                                                ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;未能成功生成二维图;" + ";" + ";");

                                        }
                                        else
                                        {
                                            // This reply is sent when init_data returns false for
                                            // the data file path.
                                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;未找到外廓过程数据文件;" + ";" + ";");
                                        }

                                    }
                                    else
                                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;该车辆未检外廓,没有相关二维图;" + ";" + ";");

                                }
                            }
                        }
                        else
                        {
                            ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";-1;没有查询到检记录;" + ";" + ";");


                        }


                        break;
                    case "DisplayResult":
                        ini.INIIO.saveLogInf(rMsg);
                        // The display thread is started and success is acknowledged at once,
                        // without waiting for the thread.
                        startDisplayResultThread(msgParts[2]);
                        ini.cDll.SendMess(2, msgParts[0] + ";" + msgParts[1] + ";1;;");
                        break;
                    default:
                        break;
                }
                }
                catch (IndexOutOfRangeException)
                {
                    ini.INIIO.saveLogInf(rMsg);
                    // This runs when a handler indexes past the end of msgParts or of a split
                    // stored field. msgParts[0] always exists, and the echoed id falls back to
                    // empty when only one field arrived.
                    ini.cDll.SendMess(2, msgParts[0] + ";" + (msgParts.Length > 1 ? msgParts[1] : "") + ";-1;数据格式有误;");
                }
                // Every WM_COPYDATA message ends here, handled or not, so base.WndProc never
                // receives one.
                return;
            }
            //                WndProc这个函数的时候,必须执行 base.WndProc
            base.WndProc(ref m);
        }
    }
}
