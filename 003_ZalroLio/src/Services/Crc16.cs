using System;
using System.Text;

namespace ZalroLio.Services
{
    /// <summary>
    /// Reflected CRC-16 with polynomial 0xA001, the form used by CRC-16/ARC and Modbus, starting
    /// from 0. The table holds the CRC of each single byte value.
    /// </summary>
    public class Crc16
    {
        private ushort[] table = new ushort[256];
        private const ushort polynomial = 0xA001;

        /// <summary>
        /// Creates and populates look up table
        /// </summary>
        public Crc16()
        {
            for (ushort i = 0; i < table.Length; ++i)
            {
                ushort value = 0;

                ushort temp = i;

                for (byte j = 0; j < 8; ++j)
                {
                    // Shifting one bit at a time, least significant bit first: when the low bits
                    // of value and temp differ, the polynomial is XORed in.
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (ushort)((value >> 1) ^ polynomial);
                    }
                    else
                    {
                        value >>= 1;
                    }
                    temp >>= 1;
                }
                table[i] = value;
            }
        }

        /// <summary>
        /// Generate a new CRC
        /// </summary>
        /// <param name="bytes">Input array of bytes</param>
        /// <returns>Computes the checksum</returns>
        public UInt16 ComputeChecksum(byte[] bytes)
        {

            ushort crc = 0;

            for (int i = 0; i < bytes.Length; ++i)
            {
                // Table-driven step: the low byte of crc XOR the data byte selects the entry, and
                // the high byte moves down. Empty input returns 0.
                byte index = (byte)(crc ^ bytes[i]);
                crc = (ushort)((crc >> 8) ^ table[index]);
            }

            return crc;
        }
        /// <summary>
        /// Generate a new CRC
        /// </summary>
        /// <param name="bytes">Input array of bytes</param>
        /// <returns>Computes the checksum in the form of a byte array</returns>
        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            var crc16 = ComputeChecksum(bytes);
            // BitConverter follows the machine byte order, which is little-endian on usual .NET
            // platforms. For example 0x1234 becomes the bytes 0x34, 0x12.
            byte[] crcBytes = BitConverter.GetBytes(crc16);
            return crcBytes;
        }

    }
}
