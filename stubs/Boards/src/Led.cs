// Stands in for the LED display boards: every text shown or cleared goes to boards.log.
using Boards;

namespace LedControl
{
    public class led : SerialBoard
    {
        public void clearLed_ph()
        {
            Log("clear");
        }

        public void writeLed(string text, int row)
        {
            Log("row " + row + ": " + text);
        }

        public void close_equipment()
        {
            Log("close");
        }
    }

    public class led_yw : led
    {
    }

    public class led_fst : led
    {
        public void writeLed(string line1, string line2)
        {
            Log(line1 + " | " + line2);
        }
    }

    /// <summary>
    /// The layout numbers (position, size, colour, effects) are logged as given.
    /// </summary>
    public class BX5k1 : SerialBoard
    {
        private string linkType;

        public BX5k1(string linkType)
        {
            this.linkType = linkType;
        }

        public bool init_equipment(string address, string settings)
        {
            return Init_Comm(linkType + " " + address, settings);
        }

        public void led_clear(params int[] area)
        {
            Log("clear " + string.Join(",", area));
        }

        public void led_display(string text, params int[] layout)
        {
            Log(text + " [" + string.Join(",", layout) + "]");
        }

        public void led_displayOfWk(string text, params int[] layout)
        {
            Log(text + " [" + string.Join(",", layout) + "]");
        }

        public void close_equipment()
        {
            Log("close");
        }
    }
}
