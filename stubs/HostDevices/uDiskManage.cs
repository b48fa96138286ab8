// Stands in for the USB key reader behind the settings lock (systemConifg.initSetting compares
// the serials of the plugged-in USB drives with SETTINGSCODE). No USB key is found here, so a
// configured lock stays locked.
using System.Collections.Generic;

namespace vehicleContour
{
    public class uDiskManage
    {
        /// <summary>
        /// Serials of the USB drives present: none.
        /// </summary>
        public List<string> matchDriveLetterWithSerial()
        {
            return new List<string>();
        }
    }
}
