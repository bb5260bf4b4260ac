/*
 * Converts a user-chosen text file of space-separated numbers into a packed binary file with the
 * same name and a .bin extension. The first three values on each line are cut to 10 bits and
 * appended, most significant bit first, to a bit accumulator. Whole bytes are written as soon as
 * eight bits are ready, and leftover bits end up zero-padded in one final byte. Any exception,
 * such as a line with fewer than three numbers, is logged instead of shown.
 */
using System;
using System.IO;
using System.Reflection;

using log4net;

using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class Norbetix3Util
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void Hw10b_Convert()
        {
            try
            {
                int n;
                // Counts the bits held in reg that are not yet written; after the inner loop it is
                // always below 8.
                int bitsPending = 0;
                string strLine;
                string[] bufList = null;
                ushort firstReg, secondReg, thirdReg;
                ulong reg = 0;
                string filePathSrc = CaUtil.File_GetOpenFileName("text files (*.txt)|*.txt|All files (*.*)|*.*");
                string filePathDst = Path.ChangeExtension(filePathSrc, ".bin");
                StreamReader srSrc = new StreamReader(filePathSrc);
                Stream srDst = File.Open(filePathDst, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                while ((strLine = srSrc.ReadLine()) != null)
                {
                    bufList = strLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // Only the low 10 bits of each value are kept, so 1024 becomes 0 and 1025
                    // becomes 1.
                    firstReg = (ushort)(ushort.Parse(bufList[0]) & 0x3FF);
                    secondReg = (ushort)(ushort.Parse(bufList[1]) & 0x3FF);
                    thirdReg = (ushort)(ushort.Parse(bufList[2]) & 0x3FF);
                    reg = (reg << 10) | firstReg; bitsPending += 10;
                    reg = (reg << 10) | secondReg; bitsPending += 10;
                    reg = (reg << 10) | thirdReg; bitsPending += 10;
                    // Example: one line adds 30 bits, so three bytes are written and 6 bits carry
                    // over; the next line makes 36, writing four bytes and leaving 4.
                    while (bitsPending >= 8)
                    {
                        n = bitsPending - 8;
                        byte data = (byte)(reg >> (n));
                        // Clears the bits just written so that reg holds only the pending ones.
                        reg &= ~(ulong)(data << n);
                        srDst.WriteByte(data);
                        bitsPending -= 8;
                    }
                }
                if (bitsPending > 0)
                {
                    // Left-aligns the leftover bits, so 4 pending bits fill the top of the byte
                    // with four zero bits below.
                    srDst.WriteByte((byte)(reg << (8 - bitsPending)));
                }
                srSrc.Close(); srDst.Close();
                CaUtil.ShowMsgBox_Ok(filePathDst + " ok");
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

        }
    }
}
