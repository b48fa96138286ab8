using System;

namespace SYS_MODEL
{
    /// <summary>
    /// 检测线: the line's serial counter and the day it was last reset. COUNT is "-2" when the
    /// station has no row.
    /// </summary>
    public class lshModel
    {
        public string COUNT { get; set; }
        public DateTime DATE { get; set; }
    }
}
