// Stands in for the driver of the Lidar2000 scanners (Form1's M哲光雷 and 科埃斯): their protocol is
// not part of this project, so the link is opened and nothing is read from it.
using System;
using System.IO.Ports;
using System.Net.Sockets;

namespace rod4plus
{
    /// <summary>
    /// isTcp picks the link, as LASERXH's LIDAR_TCP and LIDAR_485 do. Like Lzr, the scanner is authorised only when the MD5 key given for it matches the ID the
    /// scanner reports. No ID is read here, so _IsAuthorizated stays false and a measurement with
    /// this scanner is refused.
    /// </summary>
    public class Lidar2000 : LaserParent
    {
        private bool isTcp;
        private Socket socket;
        private SerialPort port;

        public Lidar2000(int leanindex, string md5key, int startindex, bool isTcp)
        {
            LeanIndexMax = 200;
            LeanIndexMin = -200;
            setParaValue(ParaType.LEANINDEX, leanindex);
            setParaValue(ParaType.STARTINDEX, startindex);
            MD5Key = md5key;
            _IsAuthorizated = false;
            this.isTcp = isTcp;
        }

        /// <summary>
        /// TCP: address and port. RS485: port name and "baud,parity,data bits,stop bits", of which
        /// the baud rate is used.
        /// </summary>
        public override bool init_equipment(string IpOrCom, string PortOrComstring)
        {
            try
            {
                if (isTcp)
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    socket.Connect(IpOrCom, int.Parse(PortOrComstring));
                }
                else
                {
                    port = new SerialPort(IpOrCom, int.Parse(PortOrComstring.Split(',')[0]));
                    port.Open();
                }
                _IsInitialed = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override bool close_equipment()
        {
            if (socket != null) socket.Close();
            if (port != null) port.Close();
            _IsInitialed = false;
            return true;
        }
    }
}
