// Stand-in for the network warning light (signal tower with buzzer and voice, driven over HTTP).
// It listens on 127.0.0.1 (port from the first argument, default 80), answers
// GET /api/control?acop=..&spop=.. with "Success." when the command is well formed (acop and/or
// spop, each made of digits and x) and prints each command it would carry out.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace WarningLight
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 80;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("warning light on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>Answers one request and closes the connection.</summary>
        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string request = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                bool ok = WellFormed(request);
                Console.WriteLine((ok ? "command: " : "refused: ") + request);
                byte[] body = Encoding.ASCII.GetBytes(ok ? "Success." : "Error.");
                string head = "HTTP/1.1 " + (ok ? "200 OK" : "400 Bad Request") + "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
                byte[] h = Encoding.ASCII.GetBytes(head);
                stream.Write(h, 0, h.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        /// <summary>GET /api/control with acop and/or spop, every parameter made of digits and x.</summary>
        static bool WellFormed(string request)
        {
            Match m = Regex.Match(request, @"^GET /api/control\?(\S+) HTTP/1\.[01]$");
            if (!m.Success) return false;
            bool any = false;
            foreach (string pair in m.Groups[1].Value.Split('&'))
            {
                Match p = Regex.Match(pair, "^(acop|spop)=([0-9xX]+)$");
                if (!p.Success) return false;
                any = true;
            }
            return any;
        }
    }
}
