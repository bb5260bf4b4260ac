/*
 * Builds an 8192-byte EJ903 image from the hardware setting and firmware files named by the last
 * arguments. First comes a 512-byte hardware section: 245 setting bytes, fixed flag and mode
 * bytes, the rounded firmware size, an optional version, a CRC8, a copy of setting byte 0xFF, then
 * 256 bytes of 0xFF. Next comes the firmware, padded with 0xFF and closed by its own CRC8, then
 * zeros up to 8192 bytes. Both CRC8 values use EJ899's polynomial.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using DrateTo.Util;

namespace DrateTo.FunHwSetting
{
    public class EJ903Hw
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initial value passed to both CRC8 computations.
        /// </summary>
        public const byte CRC_INIT      = 0xFF;
        /// <summary>
        /// Offset in the firmware of the 4 version bytes copied with -add-ver.
        /// </summary>
        public const uint OFF_VERSION   = 0x1FC;

        /// <summary>
        /// args must end with the setting, firmware and output paths, and -add-ver may appear
        /// before them. On error it logs, sets Environment.ExitCode to 1, prints the exception and
        /// still returns true.
        /// </summary>
        public static bool GenImage(string[] args)
        {
            try
            {
                Stream sfBinOut, sfBinIn;

                Crc8 crc = null;
                int pos = 0;
                int nSize = 0;
                long fileSize = 0;
                bool bEnableAddVer = false;

                byte[] data = null;

                string strFwImage = args[args.Length - 2];
                string strHwSetting = args[args.Length - 3];
                string strOutFile = args[args.Length - 1];

                CaUtil.StdOut_Title("Generate EJ903 Image");

                #region Check if any options (starts with -)
                if ((pos = CaUtil.Args_Find_Options(args, "-add-ver")) != -1)
                {
                    bEnableAddVer = true;
                }
                #endregion

                strFwImage = args[args.Length - 2];
                strHwSetting = args[args.Length - 3];
                strOutFile = args[args.Length - 1];

                #region Open input files
                sfBinIn = File.Open(strHwSetting, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] BinInHW = new byte[sfBinIn.Length];
                sfBinIn.Read(BinInHW, 0, BinInHW.Length);
                sfBinIn.Close();

                sfBinIn = File.Open(strFwImage, FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] BinInFW = new byte[sfBinIn.Length];
                sfBinIn.Read(BinInFW, 0, BinInFW.Length);
                sfBinIn.Close();
                #endregion

                #region Combine HW & Firmware
                sfBinOut = File.Open(strOutFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // The setting file must be at least 256 bytes long, because its byte 0xFF is
                // copied below.
                sfBinOut.Write(BinInHW, 0, 245);

                //FW Flag
                sfBinOut.WriteByte(0x01);
                sfBinOut.WriteByte(0x00);

                //FW Mode
                sfBinOut.WriteByte(0x02);

                // Rounds the firmware size plus its CRC byte up to 256. Example: 1000 bytes gives 1024, stored
                // little-endian.
                nSize = (int)(Math.Ceiling((BinInFW.Length + 1) / 256.0) * 256);
                // Size is written low byte first.
                sfBinOut.WriteByte((byte)(nSize & 0xFF));
                sfBinOut.WriteByte((byte)(nSize >> 8));

                if (bEnableAddVer)
                {
                    // Firmware bytes 0x1FC..0x1FF; without -add-ver the field is zeros.
                    sfBinOut.WriteByte(BinInFW[OFF_VERSION]);
                    sfBinOut.WriteByte(BinInFW[OFF_VERSION+1]);
                    sfBinOut.WriteByte(BinInFW[OFF_VERSION + 2]);
                    sfBinOut.WriteByte(BinInFW[OFF_VERSION + 3]);
                    CaUtil.StdOut_Content(1, "Version: {0:X2}-{1:X2}-{2:X2}-{3:X2}", BinInFW[OFF_VERSION], BinInFW[OFF_VERSION + 1], BinInFW[OFF_VERSION + 2], BinInFW[OFF_VERSION + 3]);
                }
                else
                {
                    sfBinOut.WriteByte(0x00);
                    sfBinOut.WriteByte(0x00);
                    sfBinOut.WriteByte(0x00);
                    sfBinOut.WriteByte(0x00);
                }

                #region HW Section CRC
                // This CRC8 covers the 254 bytes written so far and sits at offset 254. Setting
                // byte 0xFF follows at 255, and 256 bytes of 0xFF bring the section to 512.
                data = new byte[sfBinOut.Length];
                sfBinOut.Seek(0, SeekOrigin.Begin);
                sfBinOut.Read(data, 0, data.Length);

                crc = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));
                sfBinOut.WriteByte(crc.ComputeHash(data, CRC_INIT));

                sfBinOut.WriteByte(BinInHW[0xFF]);

                for (int i = 0; i < 256; i++)
                {
                    sfBinOut.WriteByte(0xFF);
                }
                #endregion

                #region FW
                sfBinOut.Write(BinInFW, 0, BinInFW.Length);
                // Pads the firmware to nSize - 1 bytes so the CRC8 appended next makes the region
                // exactly nSize bytes, which is 1024 for a 1000-byte firmware.
                for (int i = BinInFW.Length; i < (nSize - 1); i++)
                {
                    sfBinOut.WriteByte(0xFF);
                }
                #endregion

                #region  Clac FW CRC (Skip the HW section)
                // This CRC8 covers offset 512 to the end, skipping the hardware section.
                data = new byte[sfBinOut.Length - 512];
                sfBinOut.Seek(512, SeekOrigin.Begin);
                sfBinOut.Read(data, 0, data.Length);

                crc = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));
                sfBinOut.WriteByte(crc.ComputeHash(data, CRC_INIT));


                // Taken before the zero padding, so the printed size leaves it out; if the file
                // already reaches 8192 bytes, no zeros are added.
                fileSize = sfBinOut.Length;
                for (int i = 0; i < (8192 - fileSize); i++)
                    sfBinOut.WriteByte(0x00);

                sfBinOut.Close();
                #endregion

                CaUtil.StdOut_Content(1, "Output Size: {0} bytes", fileSize);

                #endregion

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                Environment.ExitCode = 1;
                CaUtil.StdOut_Error(ex.ToString());
                return true;
            }
        }
    }
}
