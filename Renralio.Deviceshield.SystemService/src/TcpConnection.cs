using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Renralio.Deviceshield.SystemService
{
    /// <summary>
    /// One connected DeviceShield client. Messages travel one per line in both directions; each
    /// line received is handed to MessageReceived on the connection's own reading thread.
    /// </summary>
    public class TcpConnection
    {
        #region Variables

        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;
        private Thread readThread;
        private string computerName;

        #endregion

        #region Events

        /// <summary>
        /// Raised for every message line the client sends.
        /// </summary>
        public event TcpMessageReceived MessageReceived;

        /// <summary>
        /// Raised once when the client has gone or the connection was closed.
        /// </summary>
        public event EventHandler Closed;

        #endregion

        #region Construction

        /// <summary>
        /// Wraps an accepted client socket; nothing is read until Start.
        /// </summary>
        public TcpConnection(TcpClient client)
        {
            this.client = client;
            NetworkStream stream = client.GetStream();
            this.reader = new StreamReader(stream, new UTF8Encoding(false));
            this.writer = new StreamWriter(stream, new UTF8Encoding(false));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The computer the client named in its rules request; null until then.
        /// </summary>
        public string ComputerName
        {
            get { return this.computerName; }
            set { this.computerName = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts reading the client's messages on a background thread.
        /// </summary>
        public void Start()
        {
            this.readThread = new Thread(this.Read);
            this.readThread.IsBackground = true;
            this.readThread.Start();
        }

        /// <summary>
        /// Sends one message line to the client.
        /// </summary>
        public void Send(string message)
        {
            lock (this.writer)
            {
                this.writer.Write(message + "\n");
                this.writer.Flush();
            }
        }

        /// <summary>
        /// Closes the socket, which also ends the reading thread.
        /// </summary>
        public void Close()
        {
            this.client.Close();
        }

        #endregion

        #region Private Methods

        private void Read()
        {
            try
            {
                string line;
                while ((line = this.reader.ReadLine()) != null)
                {
                    if (line.Length > 0 && this.MessageReceived != null)
                    {
                        this.MessageReceived(this, line);
                    }
                }
            }
            catch (IOException)
            {
                // the client went away or the connection was closed
            }
            catch (ObjectDisposedException)
            {
                // the connection was closed while reading
            }

            this.client.Close();
            if (this.Closed != null)
            {
                this.Closed(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
