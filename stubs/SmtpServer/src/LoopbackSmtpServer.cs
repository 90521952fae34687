// Stand-in for the SMTP relay the trace e-mails go to (EmailTraceListener/EmailRegulator use
// System.Web.Mail.SmtpMail, which always talks to port 25). It accepts the plain SMTP dialogue
// (HELO/EHLO, MAIL FROM, RCPT TO, DATA, RSET, NOOP, QUIT) on 127.0.0.1 and keeps every message
// it is given, so that a caller can read the mail back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpServer
{
    /// <summary>
    /// One message as received: envelope sender, recipients and the raw DATA (headers and body).
    /// </summary>
    public sealed class ReceivedMail
    {
        public string From { get; internal set; }
        public List<string> To { get; } = new List<string>();
        public string Data { get; internal set; }
    }

    public sealed class LoopbackSmtpServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<ReceivedMail> _mails = new List<ReceivedMail>();
        private volatile bool _stopped;

        public LoopbackSmtpServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            new Thread(acceptLoop) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Waits until at least the given number of messages has arrived; returns them all.
        /// </summary>
        public List<ReceivedMail> WaitForMails(int count, TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            lock (_mails)
            {
                while (_mails.Count < count && DateTime.UtcNow < end)
                    Monitor.Wait(_mails, TimeSpan.FromMilliseconds(100));
                return new List<ReceivedMail>(_mails);
            }
        }

        public void Dispose()
        {
            _stopped = true;
            _listener.Stop();
        }

        private void acceptLoop()
        {
            while (!_stopped)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        private void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                ReceivedMail mail = new ReceivedMail();
                writer.WriteLine("220 localhost SMTP ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (command)
                    {
                        case "HELO":
                        case "EHLO":
                        case "NOOP":
                            writer.WriteLine("250 OK");
                            break;
                        case "MAIL":
                            mail.From = argument(line);
                            writer.WriteLine("250 OK");
                            break;
                        // Commands are accepted in any order here, so a RCPT before MAIL FROM gets
                        // 250, where an RFC 5321 server answers 503 for a bad sequence of
                        // commands.
                        case "RCPT":
                            mail.To.Add(argument(line));
                            writer.WriteLine("250 OK");
                            break;
                        // DATA is accepted even with no MAIL FROM or RCPT TO before it, and the
                        // message is stored with an empty envelope, whereas RFC 5321 calls for a
                        // 503 or 554 reply.
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            mail.Data = readData(reader);
                            lock (_mails)
                            {
                                _mails.Add(mail);
                                Monitor.PulseAll(_mails);
                            }
                            mail = new ReceivedMail();
                            writer.WriteLine("250 OK");
                            break;
                        case "RSET":
                            mail = new ReceivedMail();
                            writer.WriteLine("250 OK");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            writer.WriteLine("502 Command not implemented");
                            break;
                    }
                }
            }
        }

        private static string argument(string line)
        {
            int colon = line.IndexOf(':');
            return (colon < 0 ? string.Empty : line.Substring(colon + 1)).Trim().Trim('<', '>');
        }

        private static string readData(StreamReader reader)
        {
            StringBuilder data = new StringBuilder();
            string line;
            // If the connection ends before the lone dot, the lines read so far are still stored
            // as a message, whereas under RFC 5321 only the end-of-data line completes a mail
            // transaction.
            while ((line = reader.ReadLine()) != null && line != ".")
            {
                // A leading dot was doubled by the sender (transparency, RFC 5321 4.5.2).
                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
            }
            return data.ToString();
        }
    }
}
