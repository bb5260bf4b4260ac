namespace DrateTo.Util
{
    /// <summary>
    /// Table-driven CRC-8, most significant bit first, no final XOR. With x^8+x^5+x^4+1 (0x31)
    /// and initial value 0xFF, "123456789" gives 0xF7.
    /// </summary>
    public class Crc8
    {
        private readonly byte[] table = new byte[256];

        public Crc8(byte polynomial)
        {
            for (int i = 0; i < 256; i++)
            {
                int crc = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 0x80) != 0) ? ((crc << 1) ^ polynomial) : (crc << 1);
                }
                table[i] = (byte)crc;
            }
        }

        /// <summary>
        /// The polynomial byte from its exponents, e.g. {8, 5, 4, 0} gives 0x31 (x^8 is implied).
        /// </summary>
        public static byte ComputePolynomial(byte[] exponents)
        {
            int poly = 0;
            foreach (byte exp in exponents)
            {
                if (exp < 8) poly |= 1 << exp;
            }
            return (byte)poly;
        }

        public byte ComputeHash(byte[] data, int offset, int count, byte init)
        {
            byte crc = init;
            for (int i = offset; i < offset + count; i++)
            {
                crc = table[crc ^ data[i]];
            }
            return crc;
        }

        public byte ComputeHash(byte[] data, byte init)
        {
            return ComputeHash(data, 0, data.Length, init);
        }

        /// <summary>
        /// One step: the CRC so far (crc) continued over one data byte.
        /// </summary>
        public byte ComputeHash(byte crc, byte data)
        {
            return table[crc ^ data];
        }
    }

    /// <summary>
    /// CRC-16/ARC: polynomial 0x8005 reflected, initial value 0; "123456789" gives 0xBB3D.
    /// </summary>
    public class Crc16_Arc
    {
        public uint ComputeChecksum(byte[] data)
        {
            uint crc = 0;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = ((crc & 1) != 0) ? ((crc >> 1) ^ 0xA001) : (crc >> 1);
                }
            }
            return crc;
        }
    }

    /// <summary>
    /// Two's-complement checksum: the byte that makes the 8-bit sum of the data zero.
    /// </summary>
    public class Crc2s
    {
        public static byte Calc8Bit(byte[] data)
        {
            return (byte)(0x100 - Checksum.ComputeAdditionChecksum(data));
        }
    }
}
