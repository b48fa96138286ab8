// Stands in for the weighing, axle and barcode boards: readings come from boards.txt (weight,
// keyandgd, keynumber, chadbuf, barcode), commands go to boards.log.
using System;
using System.Globalization;
using Boards;

namespace Dynamometer
{
    /// <summary>
    /// MCU board: keyandgd is the key/photocell bit mask, keynumber the remote key pressed. A key
    /// taken with Set_ClearKey reads 0 until boards.txt is saved again.
    /// </summary>
    public class GAB_McuProtocol : SerialBoard
    {
        private int clearedVersion = -1;

        public int keyandgd
        {
            get { return Number(Read("keyandgd")); }
        }

        public int keynumber
        {
            get
            {
                int key = Number(Read("keynumber"));
                return version == clearedVersion ? 0 : key;
            }
        }

        public void Set_ClearKey()
        {
            Read("keynumber");
            clearedVersion = version;
            Log("clear key");
        }

        public void Start_GAB100Sending()
        {
            Log("start sending");
        }

        public void closeEquipment()
        {
            Log("close");
        }
    }

    /// <summary>
    /// FPGA board: the MCU's keys and photocells plus the AD channels (chadbuf, comma separated).
    /// </summary>
    public class GAB_protocol : GAB_McuProtocol
    {
        public GAB_protocol(string boardType)
        {
            Log("board " + boardType);
        }

        public int[] CHADBUF
        {
            get
            {
                int[] channels = new int[32];
                string[] values = Read("chadbuf").Split(',');
                for (int i = 0; i < values.Length && i < channels.Length; i++)
                    channels[i] = Number(values[i].Trim());
                return channels;
            }
        }

        public void setGABmodeState(int mode)
        {
            Log("mode " + mode);
        }

        public void setADsetState(byte state)
        {
            Log("AD set " + state);
        }

        public void setADsetStart()
        {
            Log("AD set start");
        }

        public void setGABADstartState(int state)
        {
            Log("AD start " + state);
        }

        public void setGABworkState(int state)
        {
            Log("work " + state);
        }
    }

    /// <summary>
    /// Platform scale: weight in kg.
    /// </summary>
    public class BA_Protocol : SerialBoard
    {
        public double weight
        {
            get
            {
                double value;
                double.TryParse(Read("weight"), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                return value;
            }
        }

        public void closeEquipment()
        {
            Log("close");
        }
    }

    /// <summary>
    /// Barcode reader: a barcode saved in boards.txt that differs from the last one counts as a
    /// new read, with tmcontent set and iseffective raised; the program lowers iseffective when it
    /// has taken the read.
    /// </summary>
    public class DLTMQ : SerialBoard
    {
        private string lastBarcode;
        private bool effective = false;

        public string tmcontent = "";

        public DLTMQ(string content)
        {
            tmcontent = content;
            lastBarcode = Read("barcode");
        }

        public bool iseffective
        {
            get
            {
                string barcode = Read("barcode");
                if (barcode != "" && barcode != lastBarcode)
                {
                    lastBarcode = barcode;
                    tmcontent = barcode;
                    effective = true;
                    Log("read " + barcode);
                }
                return effective;
            }
            set { effective = value; }
        }

        public void closeIgbt()
        {
            Log("close");
        }
    }
}
