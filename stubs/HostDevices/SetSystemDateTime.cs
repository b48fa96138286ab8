// Stands in for setting the host clock from a platform's time (Form1 time sync). The clock is not
// changed; the request goes to stdout.
using System;

namespace configIni
{
    public static class SetSystemDateTime
    {
        public static void SetLocalTimeByStr(string timestr, int type)
        {
            Console.WriteLine("SetLocalTimeByStr(" + timestr + ", " + type + "): host clock left unchanged");
        }
    }
}
