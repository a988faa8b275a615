// Stands in for Microsoft SQL Server: a small TDS 7.4 endpoint on 127.0.0.1 that takes one SQL
// login and hands every SQL batch and procedure call on to PostgreSQL through Npgsql.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
    /// <summary>
    /// Listens on 127.0.0.1 and serves each client connection on a thread of its own.
    /// Usage: SqlServer.exe PORT USER PASSWORD NPGSQL-CONNECTION-STRING
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: SqlServer.exe PORT USER PASSWORD NPGSQL-CONNECTION-STRING");
                return 2;
            }

            int port = int.Parse(args[0]);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                TdsSession session = new TdsSession(client, args[1], args[2], args[3]);
                Thread thread = new Thread(session.Run);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}
