/*
 * Drives the Rod laser driver end to end. One test copies the program's appConfig.ini, moves the
 * three lasers to local ports and starts LaserScanner.exe under mono. It then connects a Rod per
 * laser, waits for full scans, and checks that the same edge windows and formulas as the form turn
 * the points into a 6000 × 2500 × 3000 mm size. Two other tests play the scanner themselves over a
 * loopback socket to check frame handling and a reset connection. Every Rod is kept in rods, so
 * Dispose can close it, kill the scanner process and remove the temporary folder even after a
 * failed assertion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using configIni;
using ini;
using rod4plus;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The Rod driver set up as Form1 does it from 003's appConfig.ini (getlaserinfo, new Rod,
    /// init_equipment, startTest), fed by the laser stand-in with a parked 6000 x 2500 x 3000 mm
    /// vehicle whose rear is in the side lasers' plane.
    /// </summary>
    public class RodLaserTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, so the copied and rewritten ini file is never
        /// shared.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rodLaserTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Every Rod that was opened is listed here, so Dispose closes it even when a test fails
        /// midway.
        /// </summary>
        readonly List<Rod> rods = new List<Rod>();
        Process scanner;

        public void Dispose()
        {
            foreach (Rod rod in rods) rod.close_equipment();
            // The scanner process is killed only if it was started and is still running. The
            // socket-only tests leave it null.
            if (scanner != null && !scanner.HasExited) scanner.Kill();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        [Fact]
        public void RodScansGiveTheVehiclesLengthWidthAndHeight()
        {
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "appConfig.ini");
            // The program's own appConfig.ini is copied from the sibling vehicleContour folder, so
            // the edges and offsets used below are the real ones.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "vehicleContour", "appConfig.ini"), ini);
            string[] positions = { "LEFT", "RIGHT", "FRONT" };
            for (int i = 0; i < 3; i++)
                INIIO.WritePrivateProfileString("laserdata", positions[i] + "PORT", (15101 + i).ToString(), ini);
            configDataIni config = new configDataIni(dir);
            backgrounddata back = config.getbackgroudConfigIni();
            LaserInfo[] infos = { config.getlaserinfo(LaserPosition.LASERLEFT), config.getlaserinfo(LaserPosition.LASERRIGHT), config.getlaserinfo(LaserPosition.LASERFRONT) };

            scanner = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LaserScanner.exe") + "\" 6000 2500 3000 0 0 15101")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            foreach (LaserInfo info in infos)
            {
                Rod rod = new Rod(info.laserLeanIndex, info.laserDir);
                // init_equipment fails until the scanner process is listening. The loop retries
                // every 100 ms and gives up after about 10 seconds.
                for (int tries = 0; !rod.init_equipment(info.laserIpOrCom, info.laserPort); tries++)
                {
                    Assert.True(tries < 100, "no laser on port " + info.laserPort);
                    Thread.Sleep(100);
                }
                rod.startTest();
                rods.Add(rod);
            }
            // This waits until every Rod holds at least dataCount points, for at most about 10
            // seconds.
            for (int tries = 0; rods.Any(r => r.MDILengthList.Count < r.dataCount); tries++)
            {
                Assert.True(tries < 100, "no scans");
                Thread.Sleep(100);
            }
            foreach (Rod rod in rods) rod.stopMeasureContinous();
            // Measuring is stopped on all Rods first, and the pause lets the receive threads
            // settle before the lists are read.
            Thread.Sleep(300);

            // The windows and formulas of timer5_Tick and CaculateResultProcessLzr.
            List<LaserPoint> left = Window(rods[0], infos[0], 100), right = Window(rods[1], infos[1], 100);
            List<int> front = Window(rods[2], infos[2], 0).Select(p => p.X).OrderBy(x => x).ToList();
            // Height is the bottom edge edgeY2 minus the smallest Y inside the window. For both
            // side lasers this must come to 3000.
            Assert.Equal(3000, infos[0].edgeY2 - left.Min(p => p.Y));
            Assert.Equal(3000, infos[1].edgeY2 - right.Min(p => p.Y));
            // Width is the configured WIDTH minus the smallest X seen by each side laser, which
            // gives 2500.
            Assert.Equal(2500, back.WIDTH - left.Min(p => p.X) - right.Min(p => p.X));
            Assert.Equal(2, back.StartPoints);
            // Length is STARTLENGTH minus the integer mean of the two smallest front X values. It
            // is the two because StartPoints is asserted to be 2.
            Assert.Equal(6000, back.STARTLENGTH - (front[0] + front[1]) / 2);
        }

        /// <summary>
        /// A Rod connected and measuring, with the test speaking for the scanner on the other end.
        /// </summary>
        Rod Measuring(out Socket scanner)
        {
            // Port 0 lets the system choose a free port, which is then read back from
            // LocalEndpoint for the Rod to connect to.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Rod rod = new Rod(0, Direction.DIR_LEFT);
            rods.Add(rod);
            Assert.True(rod.init_equipment("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port.ToString()));
            // The accepted socket is the scanner's end. The listener is stopped because only this
            // one connection is needed.
            scanner = listener.AcceptSocket();
            listener.Stop();
            rod.startTest();
            return rod;
        }

        [Fact]
        public void AFrameWithoutHashesDoesNotStopTheScansAfterIt()
        {
            Socket scanner;
            Rod rod = Measuring(out scanner);
            // This frame has STX and ETX but no '#'. The next frame, "#1;" followed by 529
            // readings of 1000 and a closing '#', must still be decoded.
            scanner.Send(Encoding.ASCII.GetBytes("\u0002M+\u0003"));
            Thread.Sleep(100);
            scanner.Send(Encoding.ASCII.GetBytes("\u0002#1;" + string.Join(";", Enumerable.Repeat(1000, 529)) + "#\u0003"));
            // Success means the Rod reached dataCount points after the malformed frame, within
            // about 5 seconds.
            for (int tries = 0; rod.MDILengthList.Count < rod.dataCount; tries++)
            {
                Assert.True(tries < 50, "the scan was not decoded");
                Thread.Sleep(100);
            }
            scanner.Close();
        }

        [Fact]
        public void AResetConnectionDoesNotEndTheProgram()
        {
            Socket scanner;
            Rod rod = Measuring(out scanner);
            // A linger time of zero makes Close reset the connection instead of closing it
            // gracefully.
            scanner.LingerState = new LingerOption(true, 0);
            scanner.Close();
            // The receive thread sees the connection gone within this wait; a throw there would end
            // the process.
            Thread.Sleep(1000);
            // After the reset, closing the Rod must still succeed.
            Assert.True(rod.close_equipment());
        }

        /// <summary>
        /// Keeps only the points strictly inside the laser's edge box. The bottom bound is pulled
        /// up by margin, which is 100 for the side lasers and 0 for the front laser.
        /// </summary>
        static List<LaserPoint> Window(Rod rod, LaserInfo info, int margin)
        {
            return rod.MDILengthList.Where(p => p.X > info.edgeX1 && p.X < info.edgeX2 && p.Y > info.edgeY1 && p.Y < info.edgeY2 - margin).ToList();
        }
    }
}
