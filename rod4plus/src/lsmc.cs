namespace rod4plus
{
    /// <summary>
    /// 联时(模拟+数字)控制器. Form1 only declares fields of this type (lsmc1 to lsmc8) and never
    /// creates one, so it has no members.
    /// </summary>
    public class lsmc
    {
    }
}
