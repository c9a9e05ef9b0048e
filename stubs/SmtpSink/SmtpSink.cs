// Stands in for the bug-report mail server (Gmail SMTP), which is not to be had here: a plain SMTP
// listener on 127.0.0.1 that offers no login and writes each message it receives as an .eml file
// into a folder. Run: mono SmtpSink.exe <folder> [port, 2525]; Enter (or the process's end) stops it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public class Sink : IDisposable
    {
        readonly TcpListener _listener;
        readonly string _folder;
        int _count;

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <summary>Listens on the port (0 takes a free one) until disposed.</summary>
        public Sink(string folder, int port)
        {
            _folder = Directory.CreateDirectory(folder).FullName;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Dispose() => _listener.Stop();

        void serve()
        {
            try { while (true) using (var client = _listener.AcceptTcpClient()) talk(client.GetStream()); }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void talk(Stream s)
        {
            var latin1 = Encoding.GetEncoding(28591);
            var rd = new StreamReader(s, latin1);
            var wr = new StreamWriter(s, latin1) { NewLine = "\r\n", AutoFlush = true };
            wr.WriteLine("220 localhost SMTP sink");
            for (string line; (line = rd.ReadLine()) != null;)
            {
                var verb = line.Split(' ')[0].ToUpperInvariant();
                if (verb == "DATA")
                {
                    wr.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                    var msg = new StringBuilder();
                    for (string l; (l = rd.ReadLine()) != null && l != ".";)
                        msg.Append(l.StartsWith(".") ? l.Substring(1) : l).Append("\r\n");
                    var name = $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref _count)}.eml";
                    File.WriteAllText(Path.Combine(_folder, name), msg.ToString(), latin1);
                    wr.WriteLine("250 OK");
                }
                else if (verb == "QUIT") { wr.WriteLine("221 Bye"); return; }
                else wr.WriteLine(Array.IndexOf(new[] { "EHLO", "HELO", "MAIL", "RCPT", "RSET", "NOOP" }, verb) >= 0 ? "250 OK" : "502 Not implemented");
            }
        }

        static void Main(string[] args)
        {
            using (var sink = new Sink(args[0], args.Length > 1 ? int.Parse(args[1]) : 2525))
            {
                Console.WriteLine($"Mail to 127.0.0.1:{sink.Port} is written to {args[0]}; Enter stops.");
                Console.ReadLine();
            }
        }
    }
}
