// Stands in for the three Rod laser scanners of the measuring station: the geometry they look at.
using System;

namespace LaserScanner
{
    /// <summary>
    /// The station as vehicleContour/appConfig.ini describes it, all in mm. Both side lasers
    /// hang HEIGHT above the ground, WIDTH apart, and scan the plane across the lane; the front
    /// laser stands STARTLENGTH ahead of that plane, FRONTHEIGHT above the ground, and scans along
    /// the lane. In each laser's own frame x runs toward the lane (toward the vehicle for the
    /// front laser) and y runs down, as the Rod driver turns beam k into
    /// (dir·d·cos θ, d·sin θ) with θ = -5.04° + 0.36°·(LEANINDEX + k).
    /// </summary>
    public static class Station
    {
        public const int WIDTH = 4000;          // [background] width
        public const int HEIGHT = 5000;         // [laserdata] LEFTEDGEY2 / RIGHTEDGEY2
        public const int STARTLENGTH = 20000;   // [background] startlength
        public const int STARTDISTANCE = 22000; // [background] startDistance
        public const int FRONTHEIGHT = 1000;
        public const int LEANINDEX = 0;         // [laserdata] *LEANINDEX
        public const int BEAMS = 529;
        public const int RANGE = 30000;         // farther than this gives no echo (0)
        private const double resolution = 360d / 1000d;

        /// <summary>
        /// What one laser sees: the ground at depth ground, and, when present, a box whose near
        /// face stands at x = near, reaching to x = far, with its top at depth top.
        /// </summary>
        public struct View
        {
            public bool present;
            public int near, far, top, ground;
        }

        /// <summary>
        /// The 529 distances of one scan. A distance is the smallest whole millimetre at which the
        /// driver's own rounding puts the point on the surface hit, so the program reads the
        /// surfaces back to the millimetre.
        /// </summary>
        public static int[] Scan(View v, int dirXs)
        {
            int[] d = new int[BEAMS];
            for (int k = 1; k <= BEAMS; k++)
            {
                double angle = (-5.04d + LEANINDEX * resolution + (double)k * resolution) * 3.1415926d / 180d;
                double ux = dirXs * Math.Cos(angle), uy = Math.Sin(angle);
                Func<int, int> x = r => (int)(dirXs * r * Math.Cos(angle));
                Func<int, int> y = r => (int)(r * Math.Sin(angle));
                if (v.present && ux > 0 && v.near * uy / ux >= v.top && v.near * uy / ux <= v.ground)
                    d[k - 1] = Reach(x, v.near, ux);
                else if (v.present && uy > 0 && v.top > 0 && v.top * ux / uy >= v.near && v.top * ux / uy <= v.far)
                    d[k - 1] = Reach(y, v.top, uy);
                else if (uy > 0)
                    d[k - 1] = Reach(y, v.ground, uy);
            }
            return d;
        }

        private static int Reach(Func<int, int> coordinate, int target, double perMm)
        {
            if (target / perMm > RANGE) return 0;
            int r = Math.Max(1, (int)(target / perMm) - 2);
            while (coordinate(r) < target) r++;
            return r;
        }
    }
}
