/*
 * Keeps one TcpClient and its stream in fields shared by all methods, opened lazily by Connect
 * from WriteFrame. Outgoing text is framed in WriteFrame. Incoming data is read one byte at a time
 * through ReadByte: Receive skips ACKs until STX, and ReadFramePayload collects bytes up to ETX
 * and checks the CRC. A NAK in Receive, a read timeout and, by default, every ACK or NAK the
 * caller sends end in Close, so the next request reconnects. Nothing synchronises access to these
 * fields.
 */
using NLog;
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace ZalroLio.Services.TCP
{
    /// <summary>
    /// Reaches the terminal over TCP with the same framing as the serial link: STX, payload, ETX
    /// and the two CRC bytes of the payload; ACK and NAK are single bytes. The payload is
    /// ISO-8859-2 both ways. The connection is opened on the first send.
    /// </summary>
    public class TCPCommunicationService : ICommunicationService
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private const byte STX = 0x02;
        private const byte ETX = 0x03;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private static readonly Encoding PayloadEncoding = Encoding.GetEncoding("ISO-8859-2");

        private readonly string _ipAddress;
        private readonly int _port;
        /// <summary>
        /// Both timeouts are in milliseconds: the first bounds the connect wait, the second each
        /// single-byte read.
        /// </summary>
        private readonly int _connectTimeout;
        private readonly int _responseTimeout;
        private TcpClient _client;
        private NetworkStream _stream;

        public TCPCommunicationService(string ipAddress, int port, int connectTimeout, int responseTimeout)
        {
            _ipAddress = ipAddress;
            _port = port;
            _connectTimeout = connectTimeout;
            _responseTimeout = responseTimeout;
        }

        /// <summary>
        /// Sends the request and returns the payload of the next frame; an ACK before it is skipped.
        /// A NAK or a timeout closes the connection, so the next request connects anew.
        /// </summary>
        public string SendAndReceive(string message)
        {
            WriteFrame(message);
            return Receive();
        }

        public string Receive()
        {
            // Any byte other than ACK, NAK or STX is dropped, so the loop ends only on a frame, a
            // NAK or an exception from ReadByte.
            while (true)
            {
                var b = ReadByte();
                if (b == ACK)
                    continue;
                if (b == NAK)
                {
                    Close();
                    throw new InvalidOperationException("The terminal answered NAK");
                }
                if (b == STX)
                    return ReadFramePayload();
            }
        }

        /// <summary>
        /// Sends a request that the terminal answers with ACK alone; NAK gives false.
        /// </summary>
        public bool Send(string message)
        {
            WriteFrame(message);
            // Every byte but ACK or NAK is skipped; a NAK here returns false and, unlike in
            // Receive, leaves the connection open.
            while (true)
            {
                var b = ReadByte();
                if (b == ACK)
                    return true;
                if (b == NAK)
                    return false;
            }
        }

        public void SendACK(bool close = true)
        {
            SendControl(ACK, close);
        }

        public void SendNAK(bool close = true)
        {
            SendControl(NAK, close);
        }

        private void SendControl(byte control, bool close)
        {
            // The connection is closed even when the write fails, and with no stream only the
            // close happens; write errors are traced, not rethrown.
            try
            {
                if (_stream != null)
                {
                    logger.Info(control == ACK ? "Sending [ACK]" : "Sending [NAK]");
                    _stream.Write(new[] { control }, 0, 1);
                }
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
            }
            finally
            {
                if (close)
                    Close();
            }
        }

        private void Connect()
        {
            // Connected reports the state of the last socket operation, so a vanished peer is
            // noticed only at the next read or write.
            if (_client != null && _client.Connected)
                return;

            Close();
            _client = new TcpClient();
            try
            {
                // On timeout the attempt is abandoned and its client disposed; a connect failure
                // comes wrapped in an AggregateException, whose first inner exception is rethrown.
                if (!_client.ConnectAsync(_ipAddress, _port).Wait(_connectTimeout))
                {
                    Close();
                    throw new TimeoutException($"Could not connect to {_ipAddress}:{_port} within {_connectTimeout} ms");
                }
            }
            catch (AggregateException ex)
            {
                Close();
                throw ex.Flatten().InnerException;
            }
            _stream = _client.GetStream();
            _stream.ReadTimeout = _responseTimeout;
        }

        private void WriteFrame(string message)
        {
            Connect();
            var payload = PayloadEncoding.GetBytes(message);
            // The CRC bytes go out reversed from the order ComputeChecksumBytes returns;
            // ReadFramePayload reverses them the same way, so both directions agree.
            var crc = new Crc16().ComputeChecksumBytes(payload).Reverse();
            var frame = new[] { STX }.Concat(payload).Concat(new[] { ETX }).Concat(crc).ToArray();
            logger.Trace("Sending frame: " + message);
            _stream.Write(frame, 0, frame.Length);
        }

        private string ReadFramePayload()
        {
            var payload = new MemoryStream();
            int b;
            // The payload ends at the first ETX, so the text itself cannot contain that byte.
            while ((b = ReadByte()) != ETX)
                payload.WriteByte((byte)b);

            var received = new[] { (byte)ReadByte(), (byte)ReadByte() };
            var expected = new Crc16().ComputeChecksumBytes(payload.ToArray()).Reverse().ToArray();
            // A bad CRC throws without sending NAK or closing; answering is left to the caller.
            if (!received.SequenceEqual(expected))
                throw new InvalidDataException("CRC of the received frame is not correct");

            var text = PayloadEncoding.GetString(payload.ToArray());
            logger.Trace("Received frame: " + text);
            return text;
        }

        private int ReadByte()
        {
            if (_stream == null)
                throw new InvalidOperationException("Not connected to the terminal");
            try
            {
                var b = _stream.ReadByte();
                if (b < 0)
                    throw new IOException("The terminal closed the connection");
                return b;
            }
            catch (IOException ex) when (ex.InnerException is SocketException se &&
                                         (se.SocketErrorCode == SocketError.TimedOut || se.SocketErrorCode == SocketError.WouldBlock))
            {
                // Only a socket timeout becomes a TimeoutException and closes the connection; the
                // end-of-stream IOException above has no SocketException inside and passes through
                // with the connection still open.
                Close();
                throw new TimeoutException($"No answer from the terminal within {_responseTimeout} ms", ex);
            }
        }

        private void Close()
        {
            _stream?.Dispose();
            _client?.Close();
            _stream = null;
            _client = null;
        }
    }
}
