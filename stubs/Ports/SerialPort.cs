// Stands in for System.IO.Ports.SerialPort (under Mono it cannot open the device's virtual serial port
// and never raises DataReceived): the "serial port" is a TCP connection to a device stand-in on
// 127.0.0.1, at the port that its PortName (as published, see DevicePorts) names.
// Only the members Mst calls.
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MstRecord.Stubs;

namespace System.IO.Ports
{
    public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    /// <summary>
    /// Carries no EventType in this stub, unlike the real class, whose arguments report Chars or
    /// Eof.
    /// </summary>
    public class SerialDataReceivedEventArgs : EventArgs
    {
    }

    public class SerialPort : Component
    {
        readonly object gate = new object();
        TcpClient client;
        NetworkStream stream;
        byte[] received = new byte[0];

        public SerialPort(IContainer container)
        {
            container.Add(this);
        }

        public string PortName { get; set; }

        public int WriteTimeout { get; set; } = -1;

        public bool IsOpen
        {
            get { return client != null; }
        }

        /// <summary>Raised on a worker thread each time bytes arrive.</summary>
        public event SerialDataReceivedEventHandler DataReceived;

        public int BytesToRead
        {
            get { lock (gate) { return received.Length; } }
        }

        public void Open()
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            var c = new TcpClient();
            try
            {
                c.Connect(IPAddress.Loopback, DevicePorts.TcpPort(PortName));
            }
            catch (SocketException e)
            {
                c.Close();
                throw new IOException("The port '" + PortName + "' does not exist.", e);
            }
            c.NoDelay = true;
            stream = c.GetStream();
            stream.WriteTimeout = WriteTimeout;
            client = c;
            var reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Start(stream);
        }

        public void Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
                lock (gate)
                {
                    received = new byte[0];
                }
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            stream.Write(buffer, offset, count);
        }

        /// <summary>
        /// Returns at once with the bytes already buffered, 0 when none have arrived, and does not
        /// check that the port is open; the real SerialPort.Read blocks until a byte arrives or
        /// ReadTimeout passes, and throws when the port is closed.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            lock (gate)
            {
                int n = Math.Min(count, received.Length);
                Array.Copy(received, 0, buffer, offset, n);
                byte[] rest = new byte[received.Length - n];
                Array.Copy(received, n, rest, 0, rest.Length);
                received = rest;
                return n;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        void ReadLoop(object state)
        {
            var from = (NetworkStream)state;
            var buf = new byte[4096];
            while (true)
            {
                int n;
                try
                {
                    n = from.Read(buf, 0, buf.Length);
                }
                catch (Exception)
                {
                    n = 0;
                }
                if (n <= 0 || from != stream)
                {
                    return;
                }
                lock (gate)
                {
                    byte[] all = new byte[received.Length + n];
                    Array.Copy(received, all, received.Length);
                    Array.Copy(buf, 0, all, received.Length, n);
                    received = all;
                }
                SerialDataReceivedEventHandler handler = DataReceived;
                if (handler != null)
                {
                    handler(this, new SerialDataReceivedEventArgs());
                }
            }
        }
    }
}
