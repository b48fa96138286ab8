// Stands in for the three Rod laser scanners of the measuring station (left, right, front): a
// vehicle of the given size drives through the station and the lasers stream what they see.
using System;
using System.Threading;

namespace LaserScanner
{
    /// <summary>
    /// LaserScanner length width height speed [pause [port]]: length, width and height in mm,
    /// speed in km/h, pause in s (default 20), port of the left laser (default 5001; right and
    /// front on the next two). The vehicle waits out of sight for the pause, then drives from 26 m
    /// ahead of the front laser toward it, centred in the lane, through the side lasers' plane,
    /// until its rear is 1 m past that plane; then it leaves and the cycle starts again. Its path
    /// passes the point where its rear is in the plane, so the program's length (startlength minus
    /// the nearest front distance) comes out whole. Speed 0 parks it at that point.
    /// </summary>
    public static class Program
    {
        private const int framesPerSecond = 25;

        public static int Main(string[] args)
        {
            int length, width, height, pause = 20, port = 5001;
            double speed;
            if (args.Length < 4 || !int.TryParse(args[0], out length) || !int.TryParse(args[1], out width)
                || !int.TryParse(args[2], out height) || !double.TryParse(args[3], out speed)
                || (args.Length > 4 && !int.TryParse(args[4], out pause)) || (args.Length > 5 && !int.TryParse(args[5], out port))
                || length < 100 || length > Station.STARTLENGTH - 1500 || width < 100 || width > Station.WIDTH - 400
                || height < 200 || height > Station.HEIGHT - 500 || speed < 0 || speed > 40)
            {
                Console.Error.WriteLine("usage: LaserScanner length(100-18500 mm) width(100-3600 mm) height(200-4500 mm) speed(0-40 km/h) [pause s] [left port]");
                return 1;
            }
            Scanner left = new Scanner("left", port), right = new Scanner("right", port + 1), front = new Scanner("front", port + 2);
            Console.WriteLine("lasers on 127.0.0.1:{0} (left), {1} (right), {2} (front); vehicle {3} x {4} x {5} mm at {6} km/h",
                port, port + 1, port + 2, length, width, height, speed);
            Console.WriteLine(speed == 0 ? "parked with its rear in the side lasers' plane" : "drives through after each pause of {0} s", pause);

            int leftGap = (Station.WIDTH - width) / 2, rightGap = Station.WIDTH - width - leftGap;
            int last = Station.STARTLENGTH - length;                // front distance when the rear is in the plane
            int step = speed == 0 ? 0 : Math.Max(1, (int)Math.Round(speed * 1000 / 3.6 / framesPerSecond));
            int first = speed == 0 ? 0 : (26000 - last + step - 1) / step;       // steps from entry to that point
            int end = speed == 0 ? 0 : first + (1000 + step - 1) / step;
            int waiting = speed == 0 ? 0 : pause * framesPerSecond;
            for (int frame = 0; ; frame = (frame + 1) % (waiting + end + 1))
            {
                bool present = frame >= waiting;
                int position = last + (first - (frame - waiting)) * step;  // distance of its front from the front laser
                if (present && position == last && step > 0)
                    Console.WriteLine("rear in the scan plane: front distance {0}, length {1} - {0} = {2}", position, Station.STARTLENGTH, length);
                bool inPlane = present && position <= Station.STARTLENGTH && position + length >= Station.STARTLENGTH;
                left.Send(Station.Scan(Side(inPlane, leftGap, width, height), 1));
                right.Send(Station.Scan(Side(inPlane, rightGap, width, height), -1));
                front.Send(Station.Scan(new Station.View { present = present, near = position, far = position + length, top = Station.FRONTHEIGHT - height, ground = Station.FRONTHEIGHT }, 1));
                Thread.Sleep(1000 / framesPerSecond);
            }
        }

        private static Station.View Side(bool present, int gap, int width, int height)
        {
            return new Station.View { present = present, near = gap, far = gap + width, top = Station.HEIGHT - height, ground = Station.HEIGHT };
        }
    }
}
