// Stands in for one Rod laser scanner on TCP: the commands it is sent and the frames it streams.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LaserScanner
{
    /// <summary>
    /// Listens on 127.0.0.1:port for the driver (rod4plus.Rod). Commands arrive as 0x02 text 0x03
    /// ("CS 1 0 528 0 0", "M+", "M-"); they are printed, and no reply is sent. Between M+ and M-
    /// every scan goes out as 0x02 "#1;d1;…;d529#" 0x03.
    /// </summary>
    public class Scanner
    {
        private readonly string name;
        private readonly TcpListener listener;
        private Socket client;
        private bool measuring;

        public Scanner(string name, int port)
        {
            this.name = name;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                Socket s = listener.AcceptSocket();
                Console.WriteLine(name + ": connected");
                lock (this) { client = s; measuring = false; }
                List<byte> text = new List<byte>();
                byte[] buffer = new byte[1024];
                int n;
                try
                {
                    while ((n = s.Receive(buffer)) > 0)
                        for (int i = 0; i < n; i++)
                        {
                            if (buffer[i] == 0x02) text.Clear();
                            else if (buffer[i] != 0x03) text.Add(buffer[i]);
                            else Command(Encoding.ASCII.GetString(text.ToArray()));
                        }
                }
                catch (SocketException) { }
                Console.WriteLine(name + ": disconnected");
                lock (this) { client = null; }
                s.Close();
            }
        }

        private void Command(string command)
        {
            Console.WriteLine(name + ": " + command);
            if (command == "M+") measuring = true;
            if (command == "M-") measuring = false;
        }

        public void Send(int[] distances)
        {
            lock (this)
            {
                if (client == null || !measuring) return;
                byte[] frame = Encoding.ASCII.GetBytes("\u0002#1;" + string.Join(";", distances) + "#\u0003");
                try { client.Send(frame); }
                catch (SocketException) { client = null; }
            }
        }
    }
}
