/*
 * Holds one test record as a flat bag of string properties: measured sizes, wheelbases and mass,
 * their limits and verdicts, manual correction details, and a second group of English-named values
 * kept in private fields. No method in the class reads or checks another member, so a caller fills
 * every value and reads it back. Because every member is a string, callers do any parsing,
 * formatting and unit handling; an unset member is null.
 */
namespace configIni
{
    public class testResult
    {
        /// <summary>
        /// These two values are not tied together here; setting one never updates the other.
        /// </summary>
        public string jyy { get; set; }
        public string jyyID { get; set; }
        public string 实测挂车长度 { get; set; }
        public string 实测挂车宽度 { get; set; }
        public string 实测挂车高度 { get; set; }
        public string 实测挂车轴距1 { get; set; }
        public string 实测挂车轴距2 { get; set; }
        public string 实测挂车轴距3 { get; set; }
        public string 实测挂车轴距4 { get; set; }
        public string 实测挂车整备质量 { get; set; }
        public string 实测挂车栏板高度 { get; set; }
        /// <summary>
        /// The verdict strings are stored, not worked out. Changing a measured value or a limit
        /// leaves the verdict as it was until the caller sets it again.
        /// </summary>
        public string 实测挂车长度判定 { get; set; }
        public string 实测挂车宽度判定 { get; set; }
        public string 实测挂车高度判定 { get; set; }
        public string 实测挂车轴距判定 { get; set; }
        public string 实测挂车整备质量判定 { get; set; }
        public string 实测挂车栏板高度判定 { get; set; }
        /// <summary>
        /// This set of limits and the one that starts at 挂车长度限值 are separate properties; nothing
        /// copies values between them.
        /// </summary>
        public string 长度限值 { get; set; }
        public string 宽度限值 { get; set; }
        public string 高度限值 { get; set; }
        public string 栏板高度限值 { get; set; }
        public string 轴距限值 { get; set; }
        public string 整备质量限值 { get; set; }
        public string 挂车长度限值 { get; set; }
        public string 挂车宽度限值 { get; set; }
        public string 挂车高度限值 { get; set; }
        public string 挂车栏板高度限值 { get; set; }
        public string 挂车轴距限值 { get; set; }
        public string 挂车整备质量限值 { get; set; }
        /// <summary>
        /// The error and percentage are stored as given; this class does not derive them from
        /// 实测挂车整备质量 or 整备质量限值.
        /// </summary>
        public string 整备质量误差 { get; set; }
        public string 整备质量百分比 { get; set; }
        /// <summary>
        /// 人工修正: the measured outline, whether it was corrected by hand, the reasons and the
        /// data before and after the correction.
        /// </summary>
        public string 外廓实际测量值 { get; set; }
        public string 是否进行人工修正 { get; set; }
        public string 长度修正原因 { get; set; }
        public string 宽度修正原因 { get; set; }
        public string 高度修正原因 { get; set; }
        public string 其他修正原因 { get; set; }
        public string 修正时间 { get; set; }
        public string 修正操作员 { get; set; }
        /// <summary>
        /// The before and after data are plain strings with no enforced layout, so any caller that
        /// compares them has to agree on a format with the code that writes them.
        /// </summary>
        public string 修正前数据 { get; set; }
        public string 修正后数据 { get; set; }
        public string 修正数据明细 { get; set; }
        public string 修正原因 { get; set; }

        /// <summary>
        /// From here on each property wraps a private field with a plain get and set. They act like
        /// the auto-properties above: no validation, and null or empty values pass through.
        /// </summary>
        private string outlookID;

        public string OutlookID
        {
            get { return outlookID; }
            set { outlookID = value; }
        }

        private string lenth;

        public string Lenth
        {
            get { return lenth; }
            set { lenth = value; }
        }

        private string width;

        public string Width
        {
            get { return width; }
            set { width = value; }
        }

        private string height;

        public string Height
        {
            get { return height; }
            set { height = value; }
        }

        private string leftheaderheight;

        public string Leftheaderheight
        {
            get { return leftheaderheight; }
            set { leftheaderheight = value; }
        }

        private string rightheaderheight;

        public string Rightheaderheight
        {
            get { return rightheaderheight; }
            set { rightheaderheight = value; }
        }

        private string zj1;

        public string Zj1
        {
            get { return zj1; }
            set { zj1 = value; }
        }

        private string zj2;

        public string Zj2
        {
            get { return zj2; }
            set { zj2 = value; }
        }

        private string zj3;

        public string Zj3
        {
            get { return zj3; }
            set { zj3 = value; }
        }

        private string zj4;

        public string Zj4
        {
            get { return zj4; }
            set { zj4 = value; }
        }

        /// <summary>
        /// Totalzj is set on its own and is not summed from Zj1 to Zj4, so it can differ from them
        /// if a caller updates only one side.
        /// </summary>
        private string totalzj;

        public string Totalzj
        {
            get { return totalzj; }
            set { totalzj = value; }
        }

        /// <summary>
        /// Callers must use the property name Vanlenght as it is spelled.
        /// </summary>
        private string vanlenght;

        public string Vanlenght
        {
            get { return vanlenght; }
            set { vanlenght = value; }
        }

        private string vanwidth;

        public string Vanwidth
        {
            get { return vanwidth; }
            set { vanwidth = value; }
        }

        private string vanheight;

        public string Vanheight
        {
            get { return vanheight; }
            set { vanheight = value; }
        }

        private string mass;

        public string Mass
        {
            get { return mass; }
            set { mass = value; }
        }

        private string lengthpd;

        public string Lengthpd
        {
            get { return lengthpd; }
            set { lengthpd = value; }
        }

        private string widthpd;

        public string Widthpd
        {
            get { return widthpd; }
            set { widthpd = value; }
        }

        private string heightpd;

        public string Heightpd
        {
            get { return heightpd; }
            set { heightpd = value; }
        }

        private string headerpd;

        public string Headerpd
        {
            get { return headerpd; }
            set { headerpd = value; }
        }

        private string zjpd;

        public string Zjpd
        {
            get { return zjpd; }
            set { zjpd = value; }
        }

        private string masspd;

        public string Masspd
        {
            get { return masspd; }
            set { masspd = value; }
        }

        /// <summary>
        /// Totalpd is stored separately from the other pd verdicts; no code here combines them into
        /// it.
        /// </summary>
        private string totalpd;

        public string Totalpd
        {
            get { return totalpd; }
            set { totalpd = value; }
        }

        /// <summary>
        /// The time is kept as text with no format imposed, so sorting or parsing depends on how
        /// the writer formatted it.
        /// </summary>
        private string testTime;

        public string TestTime
        {
            get { return testTime; }
            set { testTime = value; }
        }

        /// <summary>
        /// The empty constructor leaves every property null, including the ones backed by private
        /// fields, until a caller sets them.
        /// </summary>
        public testResult()
        {

        }
    }
}
