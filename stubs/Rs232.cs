// Serial-port stand-in: the Rs232 class that frmSendEvents and frmCommands call. There is no
// serial port or unit here, and Mono's SerialPort cannot open a pseudo-terminal, so port COMn is
// reached at 127.0.0.1, TCP port 4000+n, as a serial device server presents its ports (the RAU
// stand-in in stubs/RauStandIn listens there). Baud rate, data bits, parity and stop bits have
// no meaning over TCP and are not used.
using System;
using System.Net;
using System.Net.Sockets;

namespace Schedulle2010
{
    public class Rs232
    {
        public enum Mode
        {
            NonOverlapped
        }

        public enum DataParity
        {
            Parity_None
        }

        public enum DataStopBit
        {
            StopBit_1
        }

        private TcpClient client = null;
        private byte[] inputStream = new byte[0];

        public Mode WorkingMode { get; set; }

        public bool IsOpen
        {
            get { return this.client != null; }
        }

        /// <summary>
        /// The bytes of the last Read: as many as were asked for, zero past what arrived.
        /// </summary>
        public byte[] InputStream
        {
            get { return this.inputStream; }
        }

        /// <summary>
        /// Connects to the port's address; when nothing answers there, IsOpen stays false.
        /// </summary>
        public void Open(int port, int baudRate, int dataBits, DataParity parity, DataStopBit stopBits, int bufferSize)
        {
            TcpClient tcp = new TcpClient();
            try
            {
                tcp.Connect(IPAddress.Loopback, 4000 + port);
                this.client = tcp;
            }
            catch (SocketException)
            {
                tcp.Close();
            }
        }

        public void ClearInputBuffer()
        {
            byte[] discard = new byte[1024];
            while (this.client.Available > 0)
            {
                this.client.GetStream().Read(discard, 0, discard.Length);
            }
        }

        public void Write(byte[] buffer)
        {
            this.client.GetStream().Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Reads up to count bytes, waiting about 100 ms for more each time, and returns how many
        /// were read.
        /// </summary>
        public int Read(int count)
        {
            this.inputStream = new byte[count];
            int read = 0;
            while (read < count && this.client.Client.Poll(100000, SelectMode.SelectRead))
            {
                int n = this.client.GetStream().Read(this.inputStream, read, count - read);
                if (n == 0)
                {
                    break;
                }
                read += n;
            }
            return read;
        }

        public void Close()
        {
            this.client.Close();
            this.client = null;
        }
    }
}
