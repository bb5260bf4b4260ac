/*
 * Splits integers into single bytes for the device protocol. Msb/Lsb take the high and low byte of
 * a 16-bit value. The GetData_* helpers take one byte of a 32-bit value, from the lowest (LL) to
 * the highest (MM). U32Data_GetBytes writes all four bytes most significant first.
 */
namespace CyneRoAPI
{
    public class CaConverter
    {
        /// <summary>
        /// The int overloads cast to ushort first, so only the low 16 bits count: 0x12345 becomes
        /// 0x2345, giving Msb 0x23 and Lsb 0x45.
        /// </summary>
        public static byte Msb(int data) => Msb((ushort)data);
        public static byte Lsb(int data) => Lsb((ushort)data);

        public static byte Msb(ushort uData) => (byte)(uData >> 8);
        public static byte Lsb(ushort uData) => (byte)(uData & 0xff);

        public static byte GetData_LL(uint uiData) => (byte)(uiData & 0xFF);
        public static byte GetData_LM(uint uiData) => (byte)((uiData & 0xFFFF) >> 8);
        public static byte GetData_ML(uint uiData) => (byte)((uiData & 0xFFFFFF) >> 16);
        public static byte GetData_MM(uint uiData) => (byte)(uiData >> 24);

        /// <summary>
        /// Writes 4 bytes at offset, for example 0x12345678 as 12 34 56 78. The offset++ only
        /// changes the local copy, so the caller must advance its own index by 4.
        /// </summary>
        public static void U32Data_GetBytes(uint value, byte[] buffer, int offset)
        {
            buffer[offset++] = CaConverter.GetData_MM(value);
            buffer[offset++] = CaConverter.GetData_ML(value);
            buffer[offset++] = CaConverter.GetData_LM(value);
            buffer[offset++] = CaConverter.GetData_LL(value);
        }
    }
}
