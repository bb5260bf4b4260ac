/*
 * Static helpers for moving between integers, bytes, bit fields and hex, binary or ASCII text. The
 * extractors split integers by shifting and masking. The mask helpers find the lowest or highest
 * set bit of a uint mask, so a field can be read or written by its mask alone. The hex helpers
 * rest on BitConverter, SoapHexBinary and NumberStyles.HexNumber parsing, and ToUint and its
 * siblings read a byte array as big-endian by turning it into hex text and parsing that back.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;

namespace DrateTo.Util
{
    public class CaConverter
    {
        #region SfConverter

        #region Extract high, low byte

        /// <summary>
        /// Casting to UInt16 first keeps only the low 16 bits, so 0x12345678 gives 0x56.
        /// </summary>
        public static byte Msb(Int32 data)
        {
            return Msb((UInt16)data);
        }

        public static byte Lsb(Int32 data)
        {
            return Lsb((UInt16)data);
        }

        public static byte Msb(UInt16 uData)
        {
            return (byte)(uData >> 8);
        }

        public static byte Lsb(UInt16 uData)
        {
            return (byte)(uData & 0x00FF);
        }

        /// <summary>
        /// Returns bits 8-15 of the word, so 0x12345678 gives 0x56; Msw and Lsw give the upper and
        /// lower 16 bits.
        /// </summary>
        public static byte Msb(UInt32 uData)
        {
            return (byte)(uData >> 8);
        }

        public static byte Lsb(UInt32 uData)
        {
            return (byte)(uData & 0xFF);
        }

        public static UInt16 Msw(UInt32 uData)
        {
            return (UInt16)(uData >> 16);
        }

        public static UInt16 Lsw(UInt32 uData)
        {
            return (UInt16)(uData & 0xFFFF);
        }

        /// <summary>
        /// The HML trio splits the low 24 bits: 0x123456 gives H 0x12, M 0x34 and L 0x56, and the
        /// byte cast drops bits 24-31 from H.
        /// </summary>
        public static byte GetDataHML_H(UInt32 uiData)
        {
            return (byte)(uiData >> 16);
        }

        public static byte GetDataHML_M(UInt32 uiData)
        {
            return (byte)((uiData & 0xFFFF) >> 8);
        }

        public static byte GetDataHML_L(UInt32 uiData)
        {
            return (byte)(uiData & 0xFF);
        }

        /// <summary>
        /// LL, LM, ML and MM are bits 0-7, 8-15, 16-23 and 24-31, so 0x12345678 gives 0x78, 0x56,
        /// 0x34 and 0x12.
        /// </summary>
        public static byte GetData_LL(UInt32 uiData)
        {
            return (byte)(uiData & 0xFF);
        }

        public static byte GetData_LM(UInt32 uiData)
        {
            return (byte)((uiData & 0xFFFF) >> 8);
        }

        public static byte GetData_ML(UInt32 uiData)
        {
            return (byte)((uiData & 0xFFFFFF) >> 16);
        }

        public static byte GetData_MM(UInt32 uiData)
        {
            return (byte)(uiData >> 24);
        }

        #endregion Extract high, low byte

        /// <summary>
        /// The byte cast leaves 0 for pos 8 or more, because the set bit falls outside the low
        /// eight.
        /// </summary>
        public static byte MaskBit(Int32 pos)
        {
            return (byte)(0x01 << pos);
        }
        #endregion SfConverter

        #region HexToByte
        /// <summary>
        /// Reverses the order of two-character groups, so "A1B2C3" becomes "C3B2A1". The input must
        /// have an even length, or the last Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static String HexEndianReverse(String strHex)
        {
            String result = "";
            for (int i = 0; (i < strHex.Length); i = (i + 2))
            {
                result = (strHex.Substring(i, 2) + result);
            }
            return result;
        }

        /// <summary>
        /// Parses as int and then casts, so only the low byte survives: "1FF" gives 0xFF.
        /// </summary>
        public static byte HexToByte(string hex)
        {
            return (byte)int.Parse(hex, NumberStyles.HexNumber);
        }

        public static int HexToInt(string hex)
        {
            return int.Parse(hex, NumberStyles.HexNumber);
        }

        /// <summary>
        /// True when SoapHexBinary accepts the text; any parse exception is caught and reported as
        /// false.
        /// </summary>
        public static Boolean IsHexString(string strData)
        {
            try
            {
                byte[] hexNumber = SoapHexBinary.Parse(strData).Value;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static String HexChar = "0123456789ABCDEFabcdef";
        private static string[] HexTable = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        /// <summary>
        /// Splits the byte into nibbles by division: 0xA7 is 167, which gives HexTable[10] "A" and
        /// HexTable[7] "7".
        /// </summary>
        public static String ToHexString(byte data)
        {
            return HexTable[data / 16] + HexTable[data % 16];
        }

        /// <summary>
        /// BitConverter gives "12-AB", and removing the dashes yields "12AB"; a null array gives an
        /// empty string.
        /// </summary>
        public static String ToHexString(byte[] data)
        {
            if (data == null) return "";
            return BitConverter.ToString(data).Replace("-", "");
        }

        public static String ToHexString(byte[] data, Int32 offset, Int32 size)
        {
            if (data == null) return "";
            return BitConverter.ToString(data, offset, size).Replace("-", "");
        }

        public static String ToHexString(byte[] data, Int32 offset)
        {
            if (data == null) return "";
            return BitConverter.ToString(data, offset).Replace("-", "");
        }

        /// <summary>
        /// Dashes become spaces, so {0x12, 0xAB} gives "12 AB". A null array goes on to
        /// BitConverter, which throws ArgumentNullException.
        /// </summary>
        public static String ToHexStringWithSpace(byte[] data, Int32 offset, Int32 size)
        {
            return BitConverter.ToString(data, offset, size).Replace("-", " ");
        }

        public static String ToHexStringWithSpace(byte[] data, Int32 offset)
        {
            return BitConverter.ToString(data, offset).Replace("-", " ");
        }

        public static String ToHexStringWithSpace(byte[] data)
        {
            return BitConverter.ToString(data).Replace("-", " ");
        }

        /// <summary>
        /// Builds a source-code style list with a trailing comma: {0x01, 0xFF} gives "0x01, 0xFF,
        /// ", and size 0 gives an empty string.
        /// </summary>
        public static String ToCodeHex(byte[] data, Int32 offset, Int32 size)
        {
            String result = "";

            for (int i = 0; i < size; i += 1)
            {
                result += String.Format("0x{0:X2}, ", data[i + offset]);
            }
            return result;
        }

        public static String ToCodeHex(byte[] data, Int32 offset)
        {
            return ToCodeHex(data, offset, data.Length - offset);
        }

        public static String ToCodeHex(byte[] data)
        {
            return ToCodeHex(data, 0, data.Length);
        }

        /// <summary>
        /// Keeps only hex digits, groups them in twos separated by spaces and appends 0 to a lone
        /// last digit. For example, "1a-2b 3" gives "1A 2B 30".
        /// </summary>
        public static String FormatHexString(String strData)
        {
            int nStrLen = strData.Length;
            String strNewData = "";

            int i = 0;
            while (i < nStrLen)
            {
                if (HexChar.IndexOf(strData.Substring(i, 1)) == -1) { i += 1; continue; }
                else
                {
                    // Each group takes three characters (two digits and a space), so a length of 2
                    // mod 3 means the current group is full.
                    if (strNewData.Length % 3 == 2) strNewData += " ";
                    strNewData += strData.Substring(i, 1);
                }
                i += 1;
            }

            if (strNewData.Length % 3 == 1) strNewData += "0";
            return strNewData.ToUpper();
        }

        /// <summary>
        /// n bytes take 3n-1 characters, so nMaxLen 2 cuts the text to 5 characters such as "1A
        /// 2B". nMaxLen must be at least 1 for the Substring length to be valid.
        /// </summary>
        public static string FormatHexString(String strData, int nMaxLen)
        {
            string strNewData = FormatHexString(strData);
            if (strNewData.Length <= nMaxLen * 3 - 1) return strNewData;
            return strNewData.Substring(0, nMaxLen * 3 - 1);
        }

        /// <summary>
        /// Encodes with the platform default encoding, then formats the hex, so "AB" gives "41 42".
        /// </summary>
        public static String AsciiToHex(String strData)
        {
            return FormatHexString(new SoapHexBinary(Encoding.Default.GetBytes(strData)).ToString());
        }

        /// <summary>
        /// Only spaces are stripped before parsing; decoding uses the same default encoding as
        /// AsciiToHex.
        /// </summary>
        public static string HexToAscii(string strData)
        {
            return Encoding.Default.GetString(SoapHexBinary.Parse(strData.Replace(" ", "")).Value);
        }

        /// <summary>
        /// Returns "1" when any bit of msk is set in val, not only when all of them are.
        /// </summary>
        public static String GetBitStr(UInt32 val, UInt32 msk)
        {
            if ((val & msk) == 0)
                return "0";
            return "1";
        }

        /// <summary>
        /// Rounds val up to a multiple of alignment, which must be a power of two for the mask to
        /// work: val 13 with alignment 8 gives 20 &amp; ~7 = 16.
        /// </summary>
        public static UInt32 Stride(UInt32 val, UInt32 alignment)
        {
            return (val + alignment - 1) & ~(alignment - 1);
        }

        public static byte[] HexToByteArray(string strData)
        {
            return SoapHexBinary.Parse(strData.Replace(" ", "")).Value;
        }
        /// <summary>
        /// Gives the same bytes in reverse order, so "12 34" gives {0x34, 0x12}.
        /// </summary>
        public static byte[] HexToByteArrayR(string strData)
        {
            return Enumerable.Reverse(HexToByteArray(strData)).ToArray();
        }
        /// <summary>
        /// Returns null instead of throwing when the text is not valid hex.
        /// </summary>
        public static byte[] Try_HexToByteArray(string strData)
        {
            try
            {
                return SoapHexBinary.Parse(strData.Replace(" ", "")).Value;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
        #endregion

        #region 進制轉換: 10轉2, 10轉16
        /// <summary>
        /// Eight binary digits split into nibbles: 0x5A gives "0101 1010".
        /// </summary>
        public static String ByteToBinary(byte data)
        {
            return Convert.ToString((int)data, 2).PadLeft(8, '0').Insert(4, " ");
        }

        /// <summary>
        /// Reads the array as big-endian through a hex round trip, so {0x12, 0x34} gives 0x1234. A
        /// value too large for the type throws OverflowException, and an empty or null array gives
        /// empty text, which makes Parse throw FormatException.
        /// </summary>
        public static UInt32 ToUint(byte[] data)
        {
            return UInt32.Parse(ToHexString(data), NumberStyles.HexNumber);
        }

        /// <summary>
        /// With the top bit set, the hex text parses as negative, so {0xFF, 0xFF, 0xFF, 0xFF} gives
        /// -1.
        /// </summary>
        public static Int32 ToInt(byte[] data)
        {
            return Int32.Parse(ToHexString(data), NumberStyles.HexNumber);
        }

        public static UInt16 ToUshort(byte[] data)
        {
            return UInt16.Parse(ToHexString(data), NumberStyles.HexNumber);
        }

        /// <summary>
        /// Reads exactly two bytes starting at nOffset, big-endian.
        /// </summary>
        public static UInt16 ToUshort(byte[] data, int nOffset)
        {
            return UInt16.Parse(ToHexString(data, nOffset, 2), NumberStyles.HexNumber);
        }
        public static UInt32 ToUInt32(byte[] data)
        {
            return UInt32.Parse(ToHexString(data), NumberStyles.HexNumber);
        }

        /// <summary>
        /// The little-endian branch assembles the four bytes by shifts, so {0x78, 0x56, 0x34, 0x12}
        /// gives 0x12345678. Otherwise the same bytes read big-endian give 0x78563412.
        /// </summary>
        public static UInt32 ToUInt32(byte[] data, int nOffset, bool IsLittleEndian = false)
        {
            if (IsLittleEndian)
            {
                return ((UInt32)data[nOffset + 3] << 24) | ((uint)data[nOffset + 2] << 16) | ((uint)data[nOffset + 1] << 8) | data[nOffset + 0];
            }
            else
            {
                return UInt32.Parse(ToHexString(data, nOffset, 4), NumberStyles.HexNumber);
            }
        }

        /// <summary>
        /// ASCIIEncoding turns characters outside 0-127 into '?'.
        /// </summary>
        public static byte[] StringToByteArray(string strData)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            return encoding.GetBytes(strData);
        }

        /// <summary>
        /// Chooses the narrowest width that holds the value: 0x1FF takes the ushort form "0000 0001
        /// 1111 1111". The four- and eight-byte forms come from ToBin(data, len) and end with a
        /// trailing space.
        /// </summary>
        public static String ToBin(UInt64 data)
        {
            if (data <= 0xff) return ToBin((byte)data);
            if (data <= 0xffff) return ToBin((ushort)data);
            if (data <= 0xffffffff) return ToBin(data, 4);
            return ToBin(data, 8);
        }

        /// <summary>
        /// Walks len bytes from the most significant down, so 0x1234 with len 2 gives "0001 0010
        /// 0011 0100 ".
        /// </summary>
        public static String ToBin(UInt64 u32Data, int len)
        {
            string strRes = "";
            for (int i = len; i > 0; i -= 1)
            {
                strRes += ToBin((byte)((u32Data >> (i - 1) * 8) & 0xFF)) + " ";
            }
            return strRes;
        }

        public static String ToBin(ushort u16Data)
        {
            return Convert.ToString((u16Data & 0xF000) >> 12, 2).PadLeft(4, '0') + " " +
                   Convert.ToString((u16Data & 0x0F00) >> 8, 2).PadLeft(4, '0') + " " +
                   Convert.ToString((u16Data & 0x00F0) >> 4, 2).PadLeft(4, '0') + " " +
                   Convert.ToString((u16Data & 0x000F), 2).PadLeft(4, '0');;
        }

        public static String ToBin(byte bData)
        {
            return Convert.ToString((bData & 0xF0) >> 4, 2).PadLeft(4, '0') + " " + Convert.ToString((bData & 0x0F), 2).PadLeft(4, '0');

        }

        /// <summary>
        /// ~MaskBit(bit) is an int with every other bit set, so the AND clears just that bit before
        /// the byte cast.
        /// </summary>
        public static byte U8_ClrBit(byte bData, int bit)
        {
            return (byte)(bData & ~MaskBit(bit));
        }

        public static byte U8_SetBit(byte bData, int bit)
        {
            return (byte)(bData | MaskBit(bit));
        }

        /// <summary>
        /// 量測8-bits 偏移
        /// </summary>
        /// <param name="bData">8 Bit Data</param>
        /// <param name="nStart">Shift bit</param>
        /// <param name="nSize">Window</param>
        /// <returns></returns>
        public static byte GetBitsValue(byte bData, int nStart, int nSize)
        {
            // The left shift drops bits above the field, the byte cast trims the int promotion,
            // and the right shift drops bits below. For example, 0xB6 with nStart 2 and nSize 3
            // becomes 0xB0, and 0xB0 >> 5 = 5. nStart + nSize must not exceed 8.
            return (byte)((byte)(bData << (8 - nStart - nSize)) >> (8 - nSize));
        }

        /// <summary>
        /// 量測16-bits 偏移
        /// </summary>
        /// <param name="u16Data">16 Bit Data</param>
        /// <param name="nStart">Shift bit</param>
        /// <param name="nSize">Window</param>
        /// <returns></returns>
        public static UInt16 GetBitsValue(UInt16 u16Data, int nStart, int nSize)
        {
            // Same method on 16 bits; the inner cast is what discards the bits shifted above bit
            // 15.
            return (UInt16)((UInt16)(u16Data << (16 - nStart - nSize)) >> (16 - nSize));
        }

        /// <summary>
        /// 量測32-bits 偏移
        /// </summary>
        /// <param name="u32Data">32 Bit Data</param>
        /// <param name="nStart">Shift bit</param>
        /// <param name="nSize">Window</param>
        /// <returns></returns>
        public static UInt32 GetBitsValue(UInt32 u32Data, int nStart, int nSize)
        {
            // No cast is needed because uint shifts stay 32-bit: 0x1234ABCD with nStart 8 and
            // nSize 8 gives 0xABCD0000 >> 24 = 0xAB.
            return u32Data << (32 - nStart - nSize) >> (32 - nSize);
        }

        /// <summary>
        /// 修改8-bits Data
        /// </summary>
        /// <param name="bData">8 Bit Data</param>
        /// <param name="bValue">更改的值</param>
        /// <param name="msb">Most Significant Bit</param>
        /// <param name="lsb">Least Significant Bit</param>
        /// <returns></returns>
        public static byte SetBitsValue_Byte(byte bData, byte bValue, int msb, int lsb)
        {
            // msb and lsb are inclusive bit positions, with msb at least lsb.
            byte bMsk = 0xFF;
            // The first shift pair keeps bits 0 to msb and the second clears bits below lsb, so
            // msb 5 and lsb 2 give 0x3F, then 0x3C.
            bMsk = (byte)((byte)(bMsk << (7 - msb)) >> (7 - msb));
            bMsk = (byte)((byte)(bMsk >> lsb) << lsb);
            // bValue bits wider than the field are masked off: bValue 5 written into 0xFF at msb
            // 5, lsb 2 gives 0xC3 | 0x14 = 0xD7.
            byte bValue_New = (byte)((byte)(bValue << lsb) & bMsk);
            return (byte)((bData & ~bMsk) | bValue_New);
        }

        /// <summary>
        /// Set Bit Value by Offset
        /// </summary>
        /// <param name="bData">原本數值</param>
        /// <param name="bValue">中途更改的數值</param>
        /// <param name="nStart">Start Bit</param>
        /// <param name="nEnd">END Bit</param>
        /// <returns></returns>
        public static UInt32 SetBitsValue_UInt32(UInt32 bData, UInt32 bValue, int nStart, int nEnd)
        {
            UInt32 bMsk = 0xFFFFFFFF;
            // nStart is the field's highest bit and nEnd its lowest: nStart 15 and nEnd 8 build
            // the mask 0x0000FF00, so bValue 0xAB lands as 0xAB00.
            bMsk = bMsk << (31 - nStart) >> (31 - nStart);
            bMsk = bMsk >> nEnd << nEnd;
            UInt32 bValue_New = (UInt32)((bValue << nEnd) & bMsk);
            return (UInt32)((bData & ~bMsk) | bValue_New);
        }

        /// <summary>
        /// Reorders the format placeholders, so 0x12345678 gives "12345678", or "78563412" when
        /// IsLittleEndian is set.
        /// </summary>
        public static String U32Data_To_Hex(UInt32 u32Data, bool IsLittleEndian = false)
        {
            if (IsLittleEndian)
                return String.Format("{3:X2}{2:X2}{1:X2}{0:X2}", ((u32Data >> 24) & 0xFF), ((u32Data >> 16) & 0xFF), ((u32Data >> 8) & 0xFF), ((u32Data >> 0) & 0xFF));
            else
                return String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", ((u32Data >> 24) & 0xFF), ((u32Data >> 16) & 0xFF), ((u32Data >> 8) & 0xFF), ((u32Data >> 0) & 0xFF));
        }

        /// <summary>
        /// IsLittleEndian prints buf[offset..offset+3] in array order; otherwise the bytes print
        /// last to first, so 78 56 34 12 gives "12345678".
        /// </summary>
        public static String U32Buf_To_Hex(byte[] buf, int offset, bool IsLittleEndian = false)
        {
            if (IsLittleEndian)
                return String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", buf[offset], buf[offset + 1], buf[offset + 2], buf[offset + 3]);
            else
                return String.Format("{3:X2}{2:X2}{1:X2}{0:X2}", buf[offset], buf[offset + 1], buf[offset + 2], buf[offset + 3]);
        }

        public static String U32Data_Get_Hex_With_Space(UInt32 u32Data)
        {
            return
                String.Format("{0:X2} {1:X2} {2:X2} {3:X2}",
                GetData_MM(u32Data), GetData_ML(u32Data), GetData_LM(u32Data), GetData_LL(u32Data));
        }

        public static int U32Data_Get_Shift(UInt32 msk)
        {
            return U32Data_Get_MaskStart(msk);
        }

        /// <summary>
        /// Moves a field value into the mask's position without masking it, so msk 0xFF00 with val
        /// 0x12 gives 0x1200.
        /// </summary>
        public static UInt32 U32Data_Get_Shift_Data(UInt32 msk, UInt32 val)
        {
            return (UInt32)(val << U32Data_Get_MaskStart(msk));
        }

        /// <summary>
        /// Returns the index of the lowest set bit; the loop stops at the first shift that loses a
        /// set bit. 0xFF00 gives 8, and through the final line, 0 gives 0 and 0x80000000 gives 31.
        /// </summary>
        public static int U32Data_Get_MaskStart(UInt32 msk)
        {
            for (int i = 1; i < 32; i++)
            {
                if (msk != ((msk >> i) << i))
                    return (i - 1);
            }
            return msk == 0 ? 0 : 31;
        }

        /// <summary>
        /// Returns the index of the highest set bit by shifting left until a set bit falls off: for
        /// 0xFF00 this first happens at i 17, which gives 15. Both 0 and 1 return 0.
        /// </summary>
        public static int U32Data_Get_MaskEnd(UInt32 msk)
        {
            for (int i = 1; i < 32; i++)
            {
                if (msk != ((msk << i) >> i))
                    return (32 - i);
            }
            return 0;
        }

        /// <summary>
        /// Masks, then shifts down to the mask's lowest bit, so 0x1234ABCD with 0xFF00 gives 0xAB.
        /// </summary>
        public static UInt32 U32Data_Get_Value(UInt32 u32Data, UInt32 msk)
        {
            return (u32Data & msk) >> U32Data_Get_MaskStart(msk);
        }

        public static UInt32 U32Data_Get_Value(UInt32 u32Data, int bitH, int bitL)
        {
            // Shift operators bind looser than + and -, so this shifts left by (31 - bitH), then
            // right by (31 - bitH + bitL), with both bounds inclusive. For example, bitH 15 and
            // bitL 8 on 0x1234ABCD give 0xAB.
            return (UInt32)((u32Data << 31 - bitH) >> 31 - bitH + bitL);
        }

        /// <summary>
        /// True when any bit of u32Msk is set in u32Data.
        /// </summary>
        public static Boolean U32Bit(UInt32 u32Data, UInt32 u32Msk)
        {
            return ((u32Data & u32Msk) == 0 ? 0 : 1) == 1;
        }

        public static Boolean U32Bit_Bit(UInt32 u32Data, byte pos)
        {
            return ((u32Data & (0x1 << pos)) == 0 ? 0 : 1) == 1;
        }

        /// <summary>
        /// val is shifted to the mask's lowest bit but not masked, so it must fit the field. msk
        /// 0xFF00 with val 0x12 turns 0xFFFFFFFF into 0xFFFF12FF.
        /// </summary>
        public static void U32Data_Update(ref UInt32 u32Data, UInt32 msk, UInt32 val)
        {
            u32Data = u32Data & ~msk;
            u32Data = u32Data | val << U32Data_Get_MaskStart(msk);

        }

        /// <summary>
        /// Uses only the low 24 bits: 0x123456 gives {0x12, 0x34, 0x56} big-endian and {0x56, 0x34,
        /// 0x12} otherwise.
        /// </summary>
        public static byte[] U32Data_GetBytes_3(UInt32 value, bool isBigEndian = false)
        {
            byte[] ret = new byte[3];
            if (isBigEndian)
            {
                ret[0] = GetDataHML_H(value);
                ret[1] = GetDataHML_M(value);
                ret[2] = GetDataHML_L(value);
            }
            else
            {
                ret[0] = GetDataHML_L(value);
                ret[1] = GetDataHML_M(value);
                ret[2] = GetDataHML_H(value);
            }
            return ret;
        }

        /// <summary>
        /// Writes four bytes at offset, so offset + 4 must fit in the buffer; the big-endian branch
        /// writes 0x12345678 as 12 34 56 78.
        /// </summary>
        public static void U32Data_GetBytes(UInt32 value, byte[] buffer, int offset, bool isBigEndian = false)
        {
            if (isBigEndian)
            {
                buffer[offset++] = GetData_MM(value);
                buffer[offset++] = GetData_ML(value);
                buffer[offset++] = GetData_LM(value);
                buffer[offset++] = GetData_LL(value);
            }
            else
            {
                // The pointer store writes the int in the machine's native byte order, which is
                // little-endian on x86 and x64. fixed pins the array so the garbage collector
                // cannot move it during the write.
                unsafe
                {
                    fixed (byte* pbyte = &buffer[offset])
                    {
                        *((int*)pbyte) = (int)value;
                    }
                }
            }
        }
        #endregion
    }
}
