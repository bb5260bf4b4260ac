using System;
using System.IO;
using CyneRoAPI;

namespace CyneRoAPIExample
{
    /// <summary>
    /// Opens the kit, writes an e-marker register and reads it back, then updates the MTP from the
    /// file given on the command line and reads it back. Each step prints its result code; the exit
    /// code is the first error.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            EJ9x3 ej = new EJ9x3();
            UInt16 nErr;
            UInt32 u32Value = 0;

            nErr = ej.Initiate();
            Console.WriteLine("Initiate: {0}", nErr);
            if (nErr != ErrCode.ERR_SUCCESS) return nErr;

            nErr = ej.WriteReg(0x0010, 0x12345678);
            Console.WriteLine("WriteReg 0010h = 12345678h: {0}", nErr);
            if (nErr != ErrCode.ERR_SUCCESS) return nErr;
            nErr = ej.ReadReg(0x0010, ref u32Value);
            Console.WriteLine("ReadReg 0010h: {0}, value {1:X8}h", nErr, u32Value);
            if (nErr != ErrCode.ERR_SUCCESS) return nErr;

            if (args.Length == 0)
            {
                Console.WriteLine("Usage: CyneRoAPIExample <MTP image file>");
                return ErrCode.ERR_INVALID_PARAMETER;
            }
            // The image is padded with FFh to the MTP size.
            byte[] bImage = new byte[EJ9x3.MTP_SIZE];
            byte[] bFile = File.ReadAllBytes(args[0]);
            for (int i = 0; i < bImage.Length; i++)
                bImage[i] = i < bFile.Length ? bFile[i] : (byte)0xFF;

            nErr = ej.MTP_Update(bImage);
            Console.WriteLine("MTP_Update {0}: {1}", args[0], nErr);
            if (nErr != ErrCode.ERR_SUCCESS) return nErr;

            byte[] bRead = new byte[EJ9x3.MTP_SIZE];
            nErr = ej.MTP_Read(bRead);
            Console.WriteLine("MTP_Read: {0}", nErr);
            if (nErr != ErrCode.ERR_SUCCESS) return nErr;

            // MTP_Update writes the header (image bytes 0-FFh) and, when byte 245 bit 0 is set, the
            // firmware sectors from 200h; MTP_Read returns the header at 0.
            int nEnd = 0x200;
            if ((bImage[EJ9x3.MTP_OFF_FW_EN] & 0x01) != 0)
                nEnd += (bImage[249] + (bImage[248] == 0 ? 0 : 1)) << 8;
            int nDiff = 0;
            for (int i = 0; i < nEnd && i < EJ9x3.MTP_SIZE; i++)
            {
                if ((i < 0x100 || i >= 0x200) && bRead[i] != bImage[i])
                    nDiff++;
            }
            Console.WriteLine("MTP read-back: {0}", nDiff == 0 ? "matches" : nDiff + " bytes differ");
            return nDiff == 0 ? ErrCode.ERR_SUCCESS : ErrCode.ERR_FAILED;
        }
    }
}
