/*
 * A minimal SMTP server for the tests. The constructor binds a loopback port chosen by the OS and
 * starts a background thread that serves one connection at a time. It answers every command with a
 * success reply, and on DATA it stores the message as its subject and body. The list of mails is
 * shared between that thread and the tests, so each access locks it; tests read copies through
 * Mails and empty it with Clear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Renralio.Deviceshield.SystemService.Tests
{
    /// <summary>
    /// An SMTP server inside the tests on a free port of 127.0.0.1: it takes every mail and keeps
    /// its subject and decoded body.
    /// </summary>
    internal sealed class SmtpSink
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly List<KeyValuePair<string, string>> mails = new List<KeyValuePair<string, string>>();

        public SmtpSink()
        {
            // Listening starts before the thread, so Port is valid as soon as the constructor
            // returns.
            this.listener.Start();
            // A background thread does not keep the test process alive.
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The mails so far as (subject, body), after waiting up to the given time for the first.
        /// </summary>
        public List<KeyValuePair<string, string>> Mails(int waitMilliseconds = 0)
        {
            // Polls every 100 ms while no mail is stored. For example, 10000 allows up to 100
            // sleeps, and 0 returns at once.
            for (int waited = 0; waited < waitMilliseconds && this.Count == 0; waited += 100)
            {
                Thread.Sleep(100);
            }
            lock (this.mails)
            {
                // A copy, so callers can enumerate it while the server thread keeps adding.
                return new List<KeyValuePair<string, string>>(this.mails);
            }
        }

        private int Count
        {
            get { lock (this.mails) { return this.mails.Count; } }
        }

        public void Clear()
        {
            lock (this.mails)
            {
                this.mails.Clear();
            }
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // A failed accept ends the server thread.
                    return;
                }
                // Connections are served one after another, so a second client waits until the
                // first one finishes.
                using (client)
                {
                    this.Talk(client.GetStream());
                }
            }
        }

        private void Talk(Stream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
            writer.WriteLine("220 sink");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                {
                    writer.WriteLine("354 go on");
                    StringBuilder data = new StringBuilder();
                    // Reads up to the lone '.' line. A line starting with '..' loses one leading
                    // dot, which undoes SMTP dot-stuffing.
                    while ((line = reader.ReadLine()) != null && line != ".")
                    {
                        data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append('\n');
                    }
                    lock (this.mails)
                    {
                        this.mails.Add(Parse(data.ToString()));
                    }
                    writer.WriteLine("250 ok");
                }
                else if (line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase))
                {
                    writer.WriteLine("221 bye");
                    return;
                }
                else
                {
                    // Every other command, such as the greeting or the sender and recipient
                    // commands, gets 250.
                    writer.WriteLine("250 ok");
                }
            }
        }

        private static KeyValuePair<string, string> Parse(string message)
        {
            // ReadLine has already dropped each '\r', so the blank line between headers and body
            // shows up as '\n\n'.
            int split = message.IndexOf("\n\n", StringComparison.Ordinal);
            string headers = message.Substring(0, split);
            string body = message.Substring(split + 2);
            string subject = "";
            foreach (string header in headers.Split('\n'))
            {
                // Matches 'Subject: ' case-sensitively, and a later such header replaces an
                // earlier one.
                if (header.StartsWith("Subject: "))
                {
                    subject = header.Substring(9);
                }
            }
            if (headers.IndexOf("Content-Transfer-Encoding: base64", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // The base64 lines are joined before decoding, and the bytes are read as UTF-8.
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "")));
            }
            return new KeyValuePair<string, string>(subject, body);
        }
    }
}
