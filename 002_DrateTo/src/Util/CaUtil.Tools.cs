using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;

namespace DrateTo.Util
{
    /// <summary>
    /// The file jobs of the main window's Tools menu. Each asks for its files with the program's
    /// file dialogs and reports in the log pane; a failure is shown in a message box.
    /// </summary>
    public static partial class CaUtil
    {
        private const string strFilter_Hex = "hex files (*.hex)|*.hex|All files (*.*)|*.*";
        private const string strFilter_Bin = "bin files (*.bin)|*.bin|All files (*.*)|*.*";
        private const string strFilter_Txt = "text files (*.txt)|*.txt|All files (*.*)|*.*";

        /// <summary>
        /// Size of the EJ9x3 MTP image (EJ9x3.MTP_LEN): what EJ9x3Isp programs and dumps.
        /// </summary>
        private const int EJ903_MTP_LEN = 8192;

        public static void Hex_To_Bin()
        {
            Tools_Convert("Hex to Bin", strFilter_Hex, strFilter_Bin, ".bin", (strIn, strOut) => File.WriteAllBytes(strOut, HexFile_Read(strIn)));
        }

        public static void Bin_To_Hex()
        {
            Tools_Convert("Bin to Hex", strFilter_Bin, strFilter_Hex, ".hex", (strIn, strOut) => HexFile_Write(strOut, File.ReadAllBytes(strIn)));
        }

        public static void Bin_To_Code()
        {
            Tools_Convert("Bin to Code", strFilter_Bin, strFilter_Txt, ".txt", (strIn, strOut) => CodeFile_Write(strOut, File.ReadAllBytes(strIn)));
        }

        public static void Hex_To_Code()
        {
            Tools_Convert("Hex to Code", strFilter_Hex, strFilter_Txt, ".txt", (strIn, strOut) => CodeFile_Write(strOut, HexFile_Read(strIn)));
        }

        public static void EJ903_MTP2BIN()
        {
            Tools_Convert("903 MTP to BIN", strFilter_Txt, strFilter_Bin, ".bin", (strIn, strOut) => File.WriteAllBytes(strOut, EJ903_MtpImage(strIn)));
        }

        public static void GenCRC_PD_Image()
        {
            Tools_Convert("Gen PD_Image_CRC", strFilter_Bin, strFilter_Bin, ".bin", (strIn, strOut) =>
            {
                byte[] bData = File.ReadAllBytes(strIn);
                StdOut_Content(1, "CRC-32: {0:X8}", PD_Image_AddCRC(bData));
                File.WriteAllBytes(strOut, bData);
            });
        }

        /// <summary>
        /// Writes a file of nSize random bytes, or with sequential true the bytes 00, 01 ... FF, 00 ...
        /// The size is asked first, in decimal or as 0x hex.
        /// </summary>
        public static void GenRandomFile(bool sequential)
        {
            string strTitle = sequential ? "Gen Sequential File" : "Gen Random File";
            try
            {
                string strSize = Interaction.InputBox("File size in bytes (decimal, or hex as 0x2000)", strTitle, "0x2000", -1, -1).Trim();
                if (strSize.Length == 0) return;
                int nSize = strSize.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(strSize.Substring(2), 16) : int.Parse(strSize);

                string strOut = File_GetSaveFileName(strFilter_Bin, sequential ? "Sequential.bin" : "Random.bin");
                if (strOut.Length == 0) return;

                StdOut_Title(strTitle);
                File.WriteAllBytes(strOut, GenFileData(nSize, sequential));
                StdOut_Content(1, "{0} bytes -> {1}", nSize, strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
                ShowMsgBox_Failed("{0} failed: {1}", strTitle, err.Message);
            }
        }

        /// <summary>
        /// Tools ▸ T1, a developer's test slot: nothing in the program says what it tests.
        /// </summary>
        public static void Test3()
        {
        }

        /// <summary>
        /// Asks for the input file and the output file (proposed: the input's name with strExt),
        /// then runs convert(input, output).
        /// </summary>
        private static void Tools_Convert(string strTitle, string strOpenFilter, string strSaveFilter, string strExt, Action<string, string> convert)
        {
            try
            {
                string strIn = File_GetOpenFileName(strOpenFilter);
                if (strIn.Length == 0) return;
                string strOut = File_GetSaveFileName(strSaveFilter, Path.GetFileNameWithoutExtension(strIn) + strExt);
                if (strOut.Length == 0) return;

                StdOut_Title(strTitle);
                convert(strIn, strOut);
                StdOut_Content(1, "{0} -> {1}", strIn, strOut);
            }
            catch (Exception err)
            {
                log.Error(err);
                ShowMsgBox_Failed("{0} failed: {1}", strTitle, err.Message);
            }
        }

        /// <summary>
        /// The data of an Intel HEX file as one block from its lowest to its highest address, gaps
        /// filled with 0xFF. Record types: 00 data, 01 end of file, 02/04 extended segment/linear
        /// address; the start-address records 03/05 are skipped.
        /// </summary>
        public static byte[] HexFile_Read(string strFileName)
        {
            List<KeyValuePair<uint, byte[]>> records = new List<KeyValuePair<uint, byte[]>>();
            uint uBase = 0, uStart = uint.MaxValue, uEnd = 0;
            int nLine = 0;

            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                nLine++;
                string str = strLine.Trim();
                if (str.Length == 0) continue;

                // Length, address (2), type, data, checksum: all bytes add up to 0.
                byte[] rec = str.StartsWith(":") ? CaConverter.Try_HexToByteArray(str.Substring(1)) : null;
                if (rec == null || rec.Length < 5 || rec.Length != rec[0] + 5 || Checksum.ComputeAdditionChecksum(rec) != 0)
                    throw new InvalidDataException(string.Format("Bad record at line {0}", nLine));

                if (rec[3] == 0x00)
                {
                    uint uAddr = uBase + (uint)(rec[1] << 8 | rec[2]);
                    byte[] bData = new byte[rec[0]];
                    Array.Copy(rec, 4, bData, 0, bData.Length);
                    records.Add(new KeyValuePair<uint, byte[]>(uAddr, bData));
                    uStart = Math.Min(uStart, uAddr);
                    uEnd = Math.Max(uEnd, uAddr + (uint)bData.Length);
                }
                else if (rec[3] == 0x01) break;
                else if (rec[3] == 0x02) uBase = (uint)(rec[4] << 8 | rec[5]) << 4;
                else if (rec[3] == 0x04) uBase = (uint)(rec[4] << 8 | rec[5]) << 16;
            }
            if (records.Count == 0) return new byte[0];

            byte[] bImage = new byte[uEnd - uStart];
            bImage.Fill<byte>(0xFF);
            foreach (KeyValuePair<uint, byte[]> item in records)
            {
                Array.Copy(item.Value, 0, bImage, item.Key - uStart, item.Value.Length);
            }
            return bImage;
        }

        /// <summary>
        /// Writes bData from address 0 as an Intel HEX file: 16 bytes a record, an extended linear
        /// address record at each 64 KB boundary, and the end-of-file record.
        /// </summary>
        public static void HexFile_Write(string strFileName, byte[] bData)
        {
            StringBuilder sb = new StringBuilder();
            for (int nAddr = 0; nAddr < bData.Length; nAddr += 16)
            {
                if (nAddr != 0 && (nAddr & 0xFFFF) == 0)
                    sb.AppendLine(HexRecord(0x04, 0, new byte[] { (byte)(nAddr >> 24), (byte)(nAddr >> 16) }));

                byte[] bRec = new byte[Math.Min(16, bData.Length - nAddr)];
                Array.Copy(bData, nAddr, bRec, 0, bRec.Length);
                sb.AppendLine(HexRecord(0x00, (ushort)nAddr, bRec));
            }
            sb.AppendLine(HexRecord(0x01, 0, new byte[0]));
            File.WriteAllText(strFileName, sb.ToString());
        }

        private static string HexRecord(byte bType, ushort uAddr, byte[] bData)
        {
            byte[] rec = new byte[bData.Length + 5];
            rec[0] = (byte)bData.Length;
            rec[1] = CaConverter.Msb(uAddr);
            rec[2] = CaConverter.Lsb(uAddr);
            rec[3] = bType;
            Array.Copy(bData, 0, rec, 4, bData.Length);
            rec[rec.Length - 1] = Crc2s.Calc8Bit(rec);
            return ":" + CaConverter.ToHexString(rec);
        }

        /// <summary>
        /// bData as C array text, 16 bytes a line in CaConverter.ToCodeHex form ("0x0A, 0xFF,").
        /// </summary>
        public static void CodeFile_Write(string strFileName, byte[] bData)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bData.Length; i += 16)
            {
                sb.AppendLine(CaConverter.ToCodeHex(bData, i, Math.Min(16, bData.Length - i)).TrimEnd());
            }
            File.WriteAllText(strFileName, sb.ToString());
        }

        public static byte[] GenFileData(int nSize, bool sequential)
        {
            byte[] bData = new byte[nSize];
            if (sequential)
            {
                for (int i = 0; i < nSize; i++) bData[i] = (byte)i;
            }
            else
            {
                new Random().NextBytes(bData);
            }
            return bData;
        }

        /// <summary>
        /// An EJ903 MTP text dump as the 8 KB image EJ9x3Isp programs: each line "ADDR: XX XX ..."
        /// (hex, as the register map saves a page) puts its bytes at ADDR; other lines (titles,
        /// column headers) are skipped, and bytes no line gives stay 0.
        /// </summary>
        public static byte[] EJ903_MtpImage(string strFileName)
        {
            byte[] bImage = new byte[EJ903_MTP_LEN];
            foreach (string strLine in File.ReadAllLines(strFileName))
            {
                int nColon = strLine.IndexOf(':');
                uint uAddr;
                if (nColon <= 0 || !uint.TryParse(strLine.Substring(0, nColon).Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out uAddr))
                    continue;

                foreach (string strByte in strLine.Substring(nColon + 1).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (uAddr >= EJ903_MTP_LEN)
                        throw new InvalidDataException(string.Format("Address {0:X4} is past the {1} bytes of the MTP", uAddr, EJ903_MTP_LEN));
                    bImage[uAddr++] = byte.Parse(strByte, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                }
            }
            return bImage;
        }

        /// <summary>
        /// Puts the CRC into a PD image as EJ732_GenImg.Add_CRC32 does: the CRC-32 of the whole
        /// image with bytes 0xB..0xF read as 0xFF, stored at 0xB as the marker 0x55 and the CRC,
        /// little-endian. EJ732_GenImg.Check_CRC32 accepts the result. Returns the CRC.
        /// </summary>
        public static uint PD_Image_AddCRC(byte[] bData)
        {
            for (int i = 0xB; i <= 0xF; i++) bData[i] = 0xFF;
            uint uCrc = Checksum.Get_CRC(ChecksumAlg.CRC32, bData);
            bData[0xB] = 0x55;
            Array.Copy(BitConverter.GetBytes(uCrc), 0, bData, 0xC, 4);
            return uCrc;
        }
    }
}
