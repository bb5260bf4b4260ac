using System;
using System.IO;
using DrateTo.FunHwSetting;

namespace DrateTo.Util
{
    /// <summary>
    /// Saturn chip: register ranges, the ASIC version read at 800Bh and the MTP/EEPROM image.
    /// </summary>
    public static class SaturnHw
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SaturnHw));

        public static byte ASIC_VERSION = 0;

        public static readonly RegCategory[] RegCatList = new RegCategory[]
        {
            new RegCategory(0x8000, 0x83FF, "CSR"),
            new RegCategory(0xC000, 0xDFFF, "8KB MTP"),
        };

        /// <summary>
        /// Writes the HW setting image, followed by the firmware image unless bHwOnly, to
        /// strOutput. A missing input file sets the error and returns false.
        /// </summary>
        public static bool GenImage(bool bHwOnly, string strHw, string strFw, string strOutput)
        {
            try
            {
                byte[] bHw = File.ReadAllBytes(strHw);
                byte[] bFw = bHwOnly ? new byte[0] : File.ReadAllBytes(strFw);

                using (FileStream fsOut = File.Open(strOutput, FileMode.Create, FileAccess.Write))
                {
                    fsOut.Write(bHw, 0, bHw.Length);
                    fsOut.Write(bFw, 0, bFw.Length);
                }
                CaUtil.StdOut_Content(1, "Output Size: {0} bytes", bHw.Length + bFw.Length);
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                ErrCode.SetError(ErrCode.Err_Isp_GenImg_Failed, "{0}", ex.Message);
                return false;
            }
        }
    }
}
