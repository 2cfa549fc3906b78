/*
 * Talks to a payment terminal over a serial port. Outgoing commands are framed as STX, payload,
 * ETX and two checksum bytes, and incoming bytes are parsed by the same framing into payload and
 * checksum pairs handed to a callback. Init opens the port and starts a self-repeating
 * asynchronous read. Each completed read is fed character by character through a small state
 * machine in _data, _endReached and _controlBytes; this state survives across reads, so a frame
 * may arrive split over several reads. SetCallback installs the receiver and resets that state,
 * and bytes read while no callback is set are discarded.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace ZalroLio.Services.RS232
{
    public class RS232Communicator
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();
        private SerialPort _serialPort;
        /// <summary>
        /// Receives either a full frame as (payload, two checksum bytes) or a lone ACK or NAK as
        /// (that character, null); it is invoked from inside the read completion callback.
        /// </summary>
        private Action<string, byte[]> _callback;
        /// <summary>
        /// Payload gathered so far. It is null after a frame, an ACK or NAK, or SetCallback, and
        /// appending to null starts from an empty string in C# concatenation.
        /// </summary>
        private string _data = "";
        /// <summary>
        /// Set by ETX, which switches the parser to collecting the two checksum bytes.
        /// </summary>
        private bool _endReached = false;
        private List<byte> _controlBytes = new List<byte>();
        /// <summary>
        /// Shared read buffer of up to 1000 bytes per read. The next read is queued only after the
        /// bytes are copied out, so the copy happens before the buffer is reused.
        /// </summary>
        private byte[] _buffer = new byte[1000];
        private char STX = (char)0x02;
        private char ETX = (char)0x3;
        private char ACK = (char)0x6;
        private char NAK = (char)0x15;
        private char SEP = (char)0x1C;
        private char GS = (char)0x1D;
        private string[] STOPCHAR = { "\r\n", "\n", "\r", "\x0003" };

        /// <summary>
        /// Timeouts are handed to the port in milliseconds, 100000 by default; a failed Init
        /// becomes an InvalidOperationException.
        /// </summary>
        public RS232Communicator(string comPort, int baudrate, int readTimeout = 100000, int writeTimeout = 100000)
        {
            if (!Init(comPort, baudrate, readTimeout, writeTimeout))
                throw new InvalidOperationException("Could not open serial port " + comPort);
        }

        /// <summary>
        /// Opens the port and starts a chain of asynchronous reads. Returns false instead of
        /// throwing if opening fails, so callers must check the result; the constructor throws.
        /// </summary>
        public bool Init(string comPort, int baudrate, int readTimeout, int writeTimeout)
        {
            try
            {
                _serialPort = new SerialPort(comPort, baudrate, Parity.None, 8, StopBits.One);
                // No XON/XOFF: the checksum bytes are binary and may take those values.
                _serialPort.Handshake = Handshake.None;
                _serialPort.ReadTimeout = readTimeout;
                _serialPort.WriteTimeout = writeTimeout;
                // The port's encoding is set here, but Send encodes its own bytes and the read
                // path decodes raw stream bytes as windows-1250, so neither goes through it.
                _serialPort.Encoding = Encoding.UTF8;
                _serialPort.Open();

                // Declared first and assigned after, so the lambda can refer to itself and queue
                // the next read from its own completion callback.
                Action kickoffRead = null;
                kickoffRead = new Action(() =>
                {
                    _serialPort.BaseStream.BeginRead(_buffer, 0, _buffer.Length, ar =>
                    {
                        Console.WriteLine("kickoffread");
                        try
                        {

                            if (_serialPort.IsOpen)
                            {

                                // EndRead returns how many bytes arrived, and only those are
                                // copied out of _buffer.
                                int actualLength = _serialPort.BaseStream.EndRead(ar);
                                byte[] received = new byte[actualLength];
                                Buffer.BlockCopy(_buffer, 0, received, 0, actualLength);

                                // windows-1250 is a single-byte code page, so s has one character
                                // per received byte and s[i] lines up with received[i], which the
                                // checksum branch relies on.
                                String s = Encoding.GetEncoding("windows-1250").GetString(received);

                                if (_serialPort.IsOpen && _callback != null)
                                {
                                    logger.Trace("Received string: " + s);
                                    // Logs each byte as a decimal number, separated by spaces.
                                    logger.Trace("Received bytes: " + string.Join(" ", received.Select(x => x)));

                                    for (int i =0; i < s.Length; i++)
                                    {
                                        char c = s[i];

                                        // ACK and NAK arrive outside a frame and are reported as
                                        // soon as they are seen, with null checksum bytes, and the
                                        // partial payload is dropped. After ETX the same values are
                                        // checksum bytes.
                                        if ((c == ACK || c == NAK) && !_endReached)
                                        {
                                            logger.Info(c == ACK ? "Received [ACK]" : "Received [NAK]");
                                            _data = null;
                                            _callback(c.ToString(), null);
                                        }
                                        else if (c == ETX && !_endReached)
                                        {
                                            _endReached = true;
                                        }
                                        else if (c == STX && !_endReached)
                                        {
                                            // STX discards anything gathered before it, so stray
                                            // bytes ahead of a frame do not reach the payload.
                                            _data = "";
                                        }
                                        else if (_endReached)
                                        {
                                            // Checksum bytes come raw from received, not from the
                                            // decoded character, so values above 0x7F keep their
                                            // byte value.
                                            _controlBytes.Add(received[i]);
                                            // Bytes 02 41 42 03 12 34 yield payload "AB" and
                                            // checksum bytes {0x12, 0x34}. The parser state is
                                            // cleared before the callback runs.
                                            if (_controlBytes.Count == 2)
                                            {
                                                string tmpData = _data;
                                                byte[] crcBytes = _controlBytes.ToArray();
                                                _data = null;
                                                _controlBytes.Clear();
                                                _endReached = false;
                                                
                                                logger.Info(FormatLogInfo(tmpData, crcBytes));
                                                _callback(tmpData, crcBytes);
                                            }
                                        }
                                        else
                                        {
                                            // Any other character before ETX is appended to the
                                            // payload, including separators and bytes that arrive
                                            // ahead of the first STX.
                                            _data += c;
                                        }
                                    }
                                }

                                // The next read is queued while the port is open, with or
                                // without a callback; after an exception reading stops for good.
                                kickoffRead();
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                            logger.Trace("Exception in callback: " + e);
                        }
                    }, null);
                });

                kickoffRead();

                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Init failed: " + exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Replaces the receiver and resets the parser, dropping any half-received frame.
        /// </summary>
        public void SetCallback(Action<string, byte[]> callback)
        {
            _endReached = false;
            _controlBytes = new List<byte>();
            _callback = callback;
            _data = null;
        }

        private bool EndsWithStop(string incomingData)
        {
            for (int i = 0; i < STOPCHAR.Length; i++)
            {
                if (incomingData.EndsWith(STOPCHAR[i])) { return true; }
            }

            return false;
        }

        /// <summary>
        /// Writes one ACK byte with no framing or checksum, opening the port if it is closed. Any
        /// failure is logged and swallowed rather than thrown.
        /// </summary>
        public void SendAck()
        {
            try
            {
                logger.Trace("Sending ACK to POS");
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }

                logger.Info("Sending [ACK]");
                _serialPort.Write(new byte[] { (byte)ACK }, 0, 1);
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
                Console.WriteLine("Error opening/writing to serial port :: " + ex.Message + " Error!");
            }
        }

        public void SendNak()
        {
            try
            {
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }

                logger.Info("Sending [NAK]");
                _serialPort.Write(new byte[] { (byte)NAK }, 0, 1);
            }
            catch (Exception ex)
            {
                logger.Trace(ex);
                Console.WriteLine("Error opening/writing to serial port :: " + ex.Message + " Error!");
            }
        }

        /// <summary>
        /// Unlike SendAck and SendNak, failures here are logged and then thrown on to the caller.
        /// </summary>
        public void Send(string command)
        {

            try
            {
                if (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }

                StringBuilder builder = new StringBuilder();
                builder.Append(STX);
                builder.Append(command);
                builder.Append(ETX);

                // The checksum covers only the UTF-8 bytes of command, not STX or ETX, and the two
                // bytes from Crc16 are sent in reversed order.
                byte[] crc = new Crc16().ComputeChecksumBytes(Encoding.UTF8.GetBytes(command)).Reverse().ToArray();

                string cannotParseFlag = System.Configuration.ConfigurationManager.AppSettings["SendRequestPOSCannotParse"];

                // When the SendRequestPOSCannotParse app setting is true, each checksum byte rises
                // by one with wrap-around (255 becomes 0), so the receiver sees a checksum that
                // does not match the payload. A missing setting leaves the checksum unchanged, and
                // a non-boolean value makes bool.Parse throw into the catch.
                if (cannotParseFlag != null && bool.Parse(cannotParseFlag))
                {
                    crc[0] = (byte)((crc[0] + 1) % 256);
                    crc[1] = (byte)((crc[1] + 1) % 256);
                }

                Console.WriteLine("CRC byte 1: " + crc[0]);
                Console.WriteLine("CRC byte 2: " + crc[1]);

                logger.Info(FormatLogInfo(builder.ToString(), crc));

                // On the wire, the frame is the UTF-8 bytes of STX, command and ETX, followed by
                // the two checksum bytes.
                byte[] outputBytes = Encoding.UTF8.GetBytes(builder.ToString());
                outputBytes = outputBytes.Concat(crc).ToArray();

                _serialPort.Write(outputBytes, 0, outputBytes.Length);
            }
            catch (Exception ex)
            {
                logger.Trace("Exception in send: " + ex);
                Console.WriteLine("Error opening/writing to serial port :: " + ex.Message + " Error!");
                throw ex;
            }
        }

        /// <summary>
        /// Closes the port only if it exists and is open, and returns true either way. Once the
        /// port is closed, a read that completes afterwards skips EndRead and queues no further
        /// read.
        /// </summary>
        public Boolean Close()
        {
            if (_serialPort != null)
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
            }

            return true;
        }

        private string XORCharacters(string input)
        {
            if (input.Length == 0) return "";
            if (input.Length == 1) return input[0].ToString();

            char result = (char)(input[0] ^ input[1]);

            for (int i = 2; i < input.Length; i++)
            {
                result ^= input[i];
            }

            return result.ToString();
        }

        /// <summary>
        /// Log form of a frame: control characters become [STX], [ETX], [1C] and [1D], missing STX
        /// and ETX markers are added, and two checksum bytes are appended in decimal. "AB" with
        /// {18, 52} gives "[STX]AB[ETX][18][52]". Empty or whitespace text logs as an empty string
        /// even when checksum bytes are given.
        /// </summary>
        private string FormatLogInfo(string message, byte[] bytes)
        {
            if (string.IsNullOrWhiteSpace(message)) return "";

            string returnString = message.Replace(STX.ToString(), "[STX]").Replace(ETX.ToString(), "[ETX]").Replace(SEP.ToString(), "[1C]").Replace(GS.ToString(), "[1D]");

            if (!returnString.StartsWith("[STX]")) returnString = "[STX]" + returnString;
            if (!returnString.EndsWith("[ETX]")) returnString = returnString + "[ETX]";

            if (bytes != null && bytes.Length == 2)
            {
                returnString += string.Format("[{0}][{1}]", bytes[0], bytes[1]);
            }


            return returnString;
        }
    }
}
