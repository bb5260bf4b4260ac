/*
 * Holds one chip's register map, image file layout and MTP geometry as constants, plus the static
 * helpers that use them. Register rows move between an editable table and HwCfgReg objects through
 * a fixed six-column layout, and the hex editors are sized to match when an edit starts. GenCRC
 * checks or writes a CRC32 inside a firmware image stream. GenDefaultRegVal reads every RegCatList
 * register from an attached device into an XML snapshot. The version buffers are shared static
 * state that Clear_VerInfo zeroes and the Show methods print, and IspImgUtil expands a 49-value EQ
 * text file into consecutive register items.
 */
using DrateTo.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using IspCmd = DrateTo.FunHwSetting.IspDevCmdEJ899;

namespace DrateTo.FunHwSetting
{
    /// <summary>
    /// Every member is static, so the mutable fields (myChip, MTP_TrimData, the RegVal_ buffers,
    /// RegVal_CHIP_ID_VER, the colors and the default paths) are shared by all callers in the
    /// process.
    /// </summary>
    static public class EJ899
    {
        // ROM Code Version
        public const UInt32 Offset_FwImage_Version = 0xFFE;
        // 00h: non-default(by otp_trim), 1-3s, 55h: default
        public const byte WdtSys_Timeout = 0xC8;
        // Number of items
        public const int RegGroup_Max_9 = 10;
        public const int RegGroup_Max_F = 0x10;
        /// <summary>
        /// GenCRC compares the byte at Offset_CRC_Signature against this value; in compare mode an
        /// image without it is passed as valid rather than reported as a CRC error.
        /// </summary>
        public const byte CRC32_Signature = 0x55;
        /// <summary>
        /// Start of the offset chain: the signature lands at 2 + 4 + 2 = 8, the four CRC bytes at 9
        /// to 12 (Offset_CRC_Data is 9), and Offset_FAE_Version at 9 + 7 = 16.
        /// </summary>
        public const int Offset_Header_Length = 2;
        public const int CRC_Len = 5;   // CRC_Signature 1-byte + Polynomial 4-bytes
        public const int Offset_CRC_Signature = Offset_Header_Length + 4 + 2; // Fixed Header-2, ADDR-4, 2 bytes, then CRC_Signature-1
        public const int Offset_CRC_Data = Offset_CRC_Signature + 1; // CRC-4 follows CRC_Signature
        public const int Offset_FAE_Version = Offset_CRC_Data + 7;
       
        // Coefficient List
        public static readonly byte[] CRC_Polynomial = { 0x08, 0x05, 0x04, 0x00 };
        // Size of Firmware code - fixed
        public const int SPI_DefaultSize = 32 * 1024;  //32K
        // Size of File format
        public const int MTP_Size = 8 * 1024;   // 8K bytes
        /// <summary>
        /// 8K divided into 256-byte sectors gives 32 sectors, numbered 0 to 31.
        /// </summary>
        public const int MTP_SectorSize = 256;  // 256 Bytes
        /// <summary>
        /// Base of the MTP area; with MTP_Size of 0x2000 the area runs from 0xC000 up to 0xDFFF.
        /// </summary>
        public const ushort MTP_Addr = 0xC000;

        // for trimming data
        public const UInt16 MTP_TrimData_Len = 6;
        /// <summary>
        /// The six trim bytes end exactly at the MTP end: 0xC000 + 0x2000 - 6 = 0xDFFA, so they
        /// occupy 0xDFFA to 0xDFFF.
        /// </summary>
        public const UInt16 MTP_TrimData_Addr = 0xDFFA;

        /// <summary>
        /// Last sector, index 31, which spans 0xC000 + 31 * 256 = 0xDF00 to 0xDFFF and so contains
        /// the trim bytes.
        /// </summary>
        public const byte MTP_TrimData_Sector = 32 - 1;
        /// <summary>
        /// Sized by MTP_TrimData_Len; it is static and not readonly, so any caller can overwrite
        /// its contents and every other reader sees the change.
        /// </summary>
        public static byte[] MTP_TrimData = new byte[MTP_TrimData_Len];

        // Padding Data
        public static readonly byte[] Hw_Padding = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF,
                                         0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        // Firmware Header to seperate HwSetting and Firmware Code
        public static readonly byte[] Hw_Signature = { 0xEF, 0xBE };

        /// <summary>
        /// Each call gets a new random GUID string as Uuid, so two entries created with the same
        /// name stay distinct; BrgUp starts at None and Desc at an empty string rather than null.
        /// </summary>
        public static HwCfgFun New_HwCfgFun(string strName)
        {
            HwCfgFun hwcfg = new HwCfgFun();

            hwcfg.Uuid = Guid.NewGuid().ToString();
            hwcfg.BrgUp = DrateTo.FunHwSetting.BringUp.None;
            hwcfg.Name = strName;
            hwcfg.Desc = "";

            return hwcfg;
        }

        /// <summary>
        /// Reads cells 0 to 5 in the column order that Gen_TableRow_FromRegister writes them.
        /// Address and value cells must hold plain hex with no prefix: UInt32.Parse and Byte.Parse
        /// throw on bad text, and Byte.Parse also throws for values above FF, so the caller must
        /// handle those exceptions.
        /// </summary>
        public static HwCfgReg Gen_Register_FromTableRow(XPTable.Models.Row row, int seq)
        {
            HwCfgReg reg = new HwCfgReg();

            reg.Seq = seq;
            reg.Name = row.Cells[0].Text;
            reg.Addr = UInt32.Parse(row.Cells[1].Text, System.Globalization.NumberStyles.HexNumber);
            reg.BIT_S = CaUI.TableCell_GetInt(row.Cells[2]);
            reg.BIT_E = CaUI.TableCell_GetInt(row.Cells[3]);
            // Normalizes the pair so BIT_S holds the higher bit. For example, start 2 and end 5
            // are stored as start 5 and end 2. Equal bits are left unchanged.
            if (reg.BIT_S < reg.BIT_E)
            {
                // swap if it reversed
                int nTmp = reg.BIT_S;
                reg.BIT_S = reg.BIT_E;
                reg.BIT_E = nTmp;
            }
            reg.Value = Byte.Parse(row.Cells[4].Text, System.Globalization.NumberStyles.HexNumber);
            reg.Desc = row.Cells[5].Text;

            return reg;
        }
        /// <summary>
        /// Builds the six cells in the order Gen_Register_FromTableRow reads them back, so a change
        /// to one layout needs the same change in the other. The address is written as at least
        /// four uppercase hex digits and the value as two, matching the editor limits in
        /// RegisterTable_BeginEditing.
        /// </summary>
        public static XPTable.Models.Row Gen_TableRow_FromRegister(HwCfgReg reg)
        {
            XPTable.Models.Row row = new XPTable.Models.Row();

            row.Cells.Add(new XPTable.Models.Cell(reg.Name));                   // 0 - Reg name
            row.Cells.Add(new XPTable.Models.Cell(reg.Addr.ToString("X4")));    // 1 - Reg Address
            row.Cells.Add(new XPTable.Models.Cell(reg.BIT_S));                  // 2 - BIT_S : Start BitFlag
            row.Cells.Add(new XPTable.Models.Cell(reg.BIT_E));                  // 3 - BIT_E : End BitFlag
            row.Cells.Add(new XPTable.Models.Cell(reg.Value.ToString("X2")));   // 4 - Setting Value
            row.Cells.Add(new XPTable.Models.Cell(reg.Desc));                   // 5 - Setting Desc

            return row;
        }

        /// <summary>
        /// Runs when a cell edit starts. Only column 1 (address) and column 4 (value) are
        /// configured; every other column keeps its editor as it is.
        /// </summary>
        public static void RegisterTable_BeginEditing(XPTable.Models.Cell cell, XPTable.Events.CellEditEventArgs e)
        {
            try
            {
                XPTable.Models.ColumnModel cm = cell.Row.TableModel.Table.ColumnModel;
                switch (e.Column)
                {
                    // Four hex digits padded to full width, mirroring the X4 format used when the
                    // row is built.
                    case 1:
                        ((XPTable.Editors.HexCellEditor)cm.GetCellEditor(1)).HexEdit.MaxLength = 4;
                        ((XPTable.Editors.HexCellEditor)cm.GetCellEditor(1)).HexEdit.PaddingToMaxLen = true;
                        break;
                    // Two digits, mirroring X2, so the edited text always fits one byte for
                    // Byte.Parse.
                    case 4:
                        ((XPTable.Editors.HexCellEditor)cm.GetCellEditor(4)).HexEdit.MaxLength = 2;
                        ((XPTable.Editors.HexCellEditor)cm.GetCellEditor(4)).HexEdit.PaddingToMaxLen = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed cast, such as a column whose editor is not a HexCellEditor, is only
                // logged, and the edit goes on without the length limits.
                log.Error(ex);
            }
        }

        #region Sprecial Function for ROM Code ----------------------------------
        /// <summary>
        /// Zeroes the three version buffers in place and keeps their lengths, so a later
        /// ShowRomInfo prints all-zero pairs such as 00-00-00-00-00-00.
        /// </summary>
        static public void Clear_VerInfo()
        {
            Array.Clear(RegVal_VER_FAE, 0, RegVal_VER_FAE.Length);
            Array.Clear(RegVal_VER_BASE, 0, RegVal_VER_BASE.Length);
            Array.Clear(RegVal_VER_HW_KERNEL, 0, RegVal_VER_HW_KERNEL.Length);
        }

        // Show the stored ROM Code version information
        static public void ShowRomInfo()
        {
            CaUtil.StdOut_Content(1, "ROM Code Information");
            // BitConverter.ToString renders each buffer as hyphen-separated uppercase hex pairs in
            // array order.
            CaUtil.StdOut_Content(2, "{0}: {1}", DESC_VER_FAE, BitConverter.ToString(RegVal_VER_FAE));
            CaUtil.StdOut_Content(2, "{0}: {1}", DESC_VER_BASE, BitConverter.ToString(RegVal_VER_BASE));
            CaUtil.StdOut_Content(2, "{0}: {1}", DESC_VER_HW_KERNEL, BitConverter.ToString(RegVal_VER_HW_KERNEL));
        }

        // Show the stored ROM Code version (80F4-80F9)
        static public void ShowRomVer()
        {
            // Prints only the project buffer, the same six bytes that ShowRomInfo lists first.
            CaUtil.StdOut_Content(1, "ROM Code Version (80F4-80F9): {0}", BitConverter.ToString(RegVal_VER_FAE));
        }

        // Generate the Default registers's Value
        static public void GenDefaultRegVal()
        {
            // Any exception is caught and logged at the end, so this method never throws to its
            // caller; a plain device or read failure shows a message box instead.
            try
            {
                // The output path is fixed here; it does not use DefaultRegisterValue.
                string filename = String.Format("E:\\EJ899_RegisterDefault.xml");
                Hardware.DevCyneRo dev = new Hardware.DevCyneRo();

                // Both the device lookup and the I2C master setup must succeed; the && operator
                // skips the setup call when no device is found.
                bool bOK = dev.FindDevice(true) && dev.I2CM_SetInfo(0xC0, 0x32);
                if (bOK)
                {
                    //! Read register one by one from 80h
                    RegItem rgi;
                    RegDefSet rgSet = new RegDefSet();

                    rgSet.ChipSel = myChip;
                    // bOK appears in both loop conditions, so the first failed read stops all
                    // remaining addresses and categories.
                    for (int i = 0; bOK && i < RegCatList.Length; i++)
                    {
                        // Each range includes nEnd, so the 0x8000 to 0x83FF range alone makes 1024
                        // reads.
                        for (UInt16 addr = (UInt16)(RegCatList[i].nStart); bOK && addr <= RegCatList[i].nEnd; addr++)
                        {
                            rgi = new RegItem();
                            rgi.Addr = addr;
                            // Reads from the RAM space straight into the new item's Value, and the
                            // item joins the list only if its read succeeded.
                            bOK = dev.RegRead((UInt16)Hardware.DevCyneRo.RWetype.RAM, addr, ref rgi.Value);
                            if (bOK) rgSet.RegList.Add(rgi);
                        }
                    }

                    // The XML is written only for a complete snapshot. After a failed read the
                    // partial list is dropped and control falls through to the failure message.
                    if (bOK)
                    {
                        // Save to XML file
                        CaUtil.Export(filename, typeof(RegDefSet), rgSet);

                        return;
                    }
                }

                CaUtil.ShowMsgBox_Failed("Generate Default Value failed.");
            }
            catch (Exception ex) {  log.Error(ex);  }
        }
        /// <summary>
        /// Logger named after the declaring class and shared by every EJ899 method.
        /// </summary>
        static private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// With IsCompare true, checks the CRC32 stored at Offset_CRC_Data against one computed
        /// over every other byte of the stream. With IsCompare false, computes the same value and
        /// writes it into those four bytes. Example: a 100-byte stream fills a 96-byte buffer from
        /// bytes 0 to 8 and 13 to 99, skipping the stored CRC at 9 to 12. Returns false only on a
        /// mismatch, after recording an Inconsistent error.
        /// </summary>
        static public bool GenCRC(Stream sfBin, bool IsCompare = true)
        {
            byte[] abytCheckSum = new byte[4], abytHeader = new byte[sfBin.Length - 4];
            
            // Rewinds first, so the stream position on entry does not matter; the stream must be
            // seekable, and writable when IsCompare is false.
            sfBin.Seek(0, SeekOrigin.Begin);

            //! Get Header[2], Addr[4], and Signature
            sfBin.Read(abytHeader, 0, Offset_CRC_Data);

            //! for IsCompareCheck
            if (IsCompare)
            {
                // The byte at Offset_Header_Length plus one must reach 13, so a value of 12 or
                // more goes on to the signature check. A skipped file returns true without any CRC
                // being checked.
                if (((abytHeader[Offset_Header_Length] + 1) < (13))) return true; // ignore EQ file by its code size
                if (abytHeader[Offset_CRC_Signature] != CRC32_Signature) return true; // eg. EQ file,
            }

            // The stored CRC goes into its own array so it is kept out of the computed data; the
            // remaining bytes follow the first nine in the buffer.
            sfBin.Read(abytCheckSum, 0, 4);
            sfBin.Read(abytHeader, Offset_CRC_Data, (abytHeader.Length - Offset_CRC_Data));
            // Moves back to the CRC field so that in write mode the four WriteByte calls overwrite
            // exactly bytes 9 to 12.
            sfBin.Seek(Offset_CRC_Data, SeekOrigin.Begin);

            uint calcCRC32 = Crc32.Compute(abytHeader, 0, abytHeader.Length);
            if (IsCompare)
            {
                // BitConverter decodes in host byte order. On a little-endian host this matches
                // the low-byte-first order used by the write branch.
                uint uStreamCRC32 = BitConverter.ToUInt32(abytCheckSum, 0);
                if (calcCRC32 != uStreamCRC32)
                {
                    ErrCode.SetError(ErrCode.ErrType.Inconsistent,
                        String.Format("CRC Error:  [Calc-{0:X8}] != [File-{1:X8}]",
                        calcCRC32, uStreamCRC32));
                    return false;
                }
            }
            else
            {
                // Least significant byte first, so 0x12345678 is stored as 78 56 34 12.
                sfBin.WriteByte((byte)(calcCRC32 & 0x000000FF));
                sfBin.WriteByte((byte)((calcCRC32 >> 8) & 0x000000FF));
                sfBin.WriteByte((byte)((calcCRC32 >> 16) & 0x000000FF));
                sfBin.WriteByte((byte)((calcCRC32 >> 24) & 0x000000FF));
            }
            return true;
        }

        /// <summary>
        /// GenDefaultRegVal copies this into RegDefSet.ChipSel. Because it is a mutable static, a
        /// change affects every later snapshot.
        /// </summary>
        static public DrateTo.Util.ChipType myChip = Util.ChipType.EJ899;

        #endregion ----------------------------------------------

        #region Characteristic values for DrateTo to Control Firmware Steps

        /// <summary>
        /// Together with RegCatList_Ciphertext this splits RegCatList: this array holds its first
        /// range, and the other holds the remaining five in the same order.
        /// </summary>
        static public readonly DrateTo.FunHwSetting.RegCategory[] RegCatList_Plaintext = 
        {
            new RegCategory(0x8000, 0x83FF, "1KB PD3.0 CSR"),
        };

        static public readonly DrateTo.FunHwSetting.RegCategory[] RegCatList_Ciphertext = 
        {
            new RegCategory(IspCmd.r9000, IspCmd.r90FF, "256B TCPC Standard"),
            new RegCategory(IspCmd.r9100, IspCmd.r91FF, "256B TCPC Option & Vendor define"),
            new RegCategory(0xA000, 0xA3FF, "1KB USB2.0 IP CSR"),
            new RegCategory(IspCmd.rB400, IspCmd.rB4FF, "1KB USB2.0 PHY(LPHY + EPHY)"),
            new RegCategory(IspCmd.rF000, IspCmd.rF3FF, "1KB SM CSR"),
        };
        /// <summary>
        /// The complete map that GenDefaultRegVal walks in array order, so the XML lists registers
        /// by category and then by ascending address within each range.
        /// </summary>
        static public readonly DrateTo.FunHwSetting.RegCategory[] RegCatList =
        {
            new RegCategory(0x8000, 0x83FF, "1KB PD3.0 CSR"),
            new RegCategory(IspCmd.r9000, IspCmd.r90FF, "256B TCPC Standard"),
            new RegCategory(IspCmd.r9100, IspCmd.r91FF, "256B TCPC Option & Vendor define"),
            new RegCategory(0xA000, 0xA3FF, "1KB USB2.0 IP CSR"),
            new RegCategory(IspCmd.rB400, IspCmd.rB4FF, "1KB USB2.0 PHY(LPHY + EPHY)"),
            new RegCategory(IspCmd.rF000, IspCmd.rF3FF, "1KB SM CSR"),
        };
        /// <summary>
        /// Endpoint and HID buffer ranges are kept out of RegCatList, so GenDefaultRegVal does not
        /// read them.
        /// </summary>
        static public readonly DrateTo.FunHwSetting.RegCategory[] RegUsbBufList =
        {
            new RegCategory(0xA400, 0xA5FF, "USB EP0 Buffer"),
            new RegCategory(IspCmd.rA800, IspCmd.rA83F, "USB EPA Buffer"),
            new RegCategory(IspCmd.rAA00, IspCmd.rAA3F, "USB EPB Buffer"),
            new RegCategory(IspCmd.rAC00, IspCmd.rAC3F, "USB EPC Buffer"),
            new RegCategory(IspCmd.rAE00, IspCmd.rAE3F, "USB EPD Buffer"),
            new RegCategory(IspCmd.rB000, IspCmd.rB00F, "USB HID 1"),
            new RegCategory(IspCmd.rB010, IspCmd.rB01F, "USB HID 2"),
        };

        /// <summary>
        /// Nine interrupt status addresses. RegVal_INT is a parallel buffer holding one byte for
        /// each entry at the same index.
        /// </summary>
        static public readonly UInt16[] Interrupt =
        { 0x800E, 0x8010, 0x8011, 0x80DE, 0x8110, 0x8111,
            0x8112, 0x8358, 0x8359 };
        static public byte[] RegVal_INT = new byte[Interrupt.Length];
        /// <summary>
        /// Row n describes the eight bits of Interrupt[n], and column b describes bit b. Row 1
        /// matches the r8010 masks (bit 0 hard reset, bit 1 soft reset) and row 4 matches the r8110
        /// masks. Empty strings mark bits with no description, and the nine rows match the nine
        /// addresses.
        /// </summary>
        static public readonly string[,] InterruptDesc =
        {
            { "OVP interrupt", "UVP interrupt", "OCP interrupt", "Received Data Role Swap Message interrupt", "Received Vconn Swap Message interrupt", "Cable connection detected interrupt", "Cable disconnection detected interrupt", "Power short interrupt" },
            { "Received Hard Reset interrupt", "Received Soft Reset interrupt", "Received Capability Message interrupt", "Received Request Message interrupt", "Received Power Role Swap Message interrupt", "Received Accept Message interrupt", "Received Reject Message interrupt", "Received GoToMin Message interrupt" },
            { "Received Wait Message", "Interrupt of entered AUDIO accessory mode", "Interrupt of exited AUDIO accessory mode", "Request dead battery VBus5V turn off int", "Interrupt of turning VBUS on during swap", "Interrupt of turning VBUS off during swap", "Interrupt of change VBUS power", "Received Vendor defined Message interrupt" },
            { "Interrupt of error response to SOP/SOP'/SOP” command", "Interrupt of receiving ACCEPT of SOP'/SOP”", "Interrupt of receiving SVDM of SOP'/SOP”", "Interrupt of receiving PS_RDY", "Interrupt of I2C wakeup event from suspend", "Interrupt of over temperature event detected", "Interrupt of PD contract valid", "Interrupt of PD on port status ready state" },
            { "Received discover identity interrupt", "Received discover SVIDs interrupt", "Received discover modes interrupt", "Received enter mode interrupt", "Received exit mode interrupt", "Received attention interrupt", "Received DP status update interrupt", "Received DP configure interrupt" },
            { "Received response timeout interrupt", "Received enter/exit mode timeout interrupt", "Received DFP abnormal condition interrupt (check 0x118h to find the condition)", "Received UFP abnormal condition Interrupt (check 0x119h to find the condition)", "Received DP status updated message DP disconnected interrupt", "Received DP status updated message DP connected interrupt", "Received DP status updated message to request USB configuration interrupt", "Received DP status updated message to request mode exit interrupt" },
        { "Received DP abnormal condition Interrupt (check 0x11Ah to find the condition)", "", "", "", "", "", "", "" },
        { "Extended Message TX finish interrupt", "Extended Message, GSCE, GS, GPPS, GCC, BS, Alert, GCI RX finish interrupt", "Source port CC signal TX finish interrupt", "Sink port CC signal RX finish interrupt", "Source port FR_Swap VBUS below 5V interrupt or TX/RX Chunk mismatch interrupt when EXT_ERR_INT_EN=1", "Sink port FR_Swap VBUS below 5V interrupt or RX UnExpected Chunk Number interrupt when EXT_ERR_INT_EN=1", "FR_Swap AMS finish interrupt or wait Chunk Respond timeout interrupt when EXT_ERR_INT_EN=1", "FR_Swap Message receive interrupt" },
            { "Received GoodCRC interrupt", "Received Message interrupt", "Received SOP’ Message interrupt", "Received SOP” Message interrupt", "Received protocol error interrupt", "Received Hard Reset interrupt", "Received Not_Surport Message interrupt", "" }
        };

        //! The following is for Abort Action: Restore the original value
        static public readonly UInt16[] Skip_RegList =
        {
            61464, 61465, 61466, 61467, 62242, 62243, 32776, 32780, 32781, 32848, 32849, 32850,
            32851, 32852, 32853, 32854, 32855, 32856, 32857, 32858, 32859, 32860, 32861, 32862,
            32863, 32864, 32865, 32866, 32867, 32868, 32869, 32870, 32871, 32872, 32873, 32874,
            32875, 32876, 32877, 32878, 32879, 32893, 32894, 32895, 32900, 32901, 32902, 32903,
            32935, 32980, 32981, 32982, 32983, 32989, 33052, 33053, 33054, 33055, 33144, 33145,
            33146, 33147, 33178, 33215, 33220, 33244, 33245, 33246, 33247, 33576, 33577, 33578,
            33579, 33580, 33581, 33582, 33583, 33584, 33585, 33586, 33587, 33588, 33589, 33590,
            33591, 33592, 33593, 33594, 33595, 33596, 33597, 33598, 33599, 33600, 33601, 33602,
            33603, 33608, 33609, 33610, 33611, 61685, 61445, 33012, 33013, 33014, 33015, 33016,
            33017, 33022, 33023, 0, 1, 2, 61473, 61474, 61744, 46093, 46103, 61708,
            61444, 46087
        };
        #endregion

        /// <summary>
        /// These are static fields rather than constants, so they can be reassigned at run time,
        /// and every reader sees the new color.
        /// </summary>
        static public System.Drawing.Color Color_NotifyWithSave = Color.LightSalmon;
        static public System.Drawing.Color Color_SearchBack = Color.Yellow; //system color for hilighting
        
        //! Firmware Kenel Patch
        static public string DefaultHwSettingFile = CaUtil.ProfileDirectory + "EJ899_HwSettingCCEnable.bin";
        //! Register Setting, BackUp file for snapshot of all registers
        static public string DefaultRegisterValue = CaUtil.ProfileDirectory + "EJ899_RegisterDefault.xml";
        /// <summary>
        /// Like the two paths above, this is built by plain concatenation, so
        /// CaUtil.ProfileDirectory must already end with a directory separator for the file to land
        /// inside that directory.
        /// </summary>
        static public string HwSetting_Kernel = CaUtil.ProfileDirectory + "EJ899_HwSetting_Kernel.txt";

        #region Register Value for Firmware to Control Behavior of Hardware

        #region // ROM Code --
        /// <summary>
        /// Each buffer is sized to the register span in its description: six bytes for 80F4 to
        /// 80F9, six for 80FA to 80FF, and two for F322 to F323. Clear_VerInfo and the Show methods
        /// rely on these lengths.
        /// </summary>
        public const string DESC_VER_FAE = "Project (80F4-80F9)";
        static public byte[] RegVal_VER_FAE = new byte[6];
        public const string DESC_VER_BASE = "Base (80FA-80FF)";
        static public byte[] RegVal_VER_BASE = new byte[6];
        public const string DESC_VER_HW_KERNEL = "HwKernel (F322-F323)";
        static public byte[] RegVal_VER_HW_KERNEL = new byte[2];
        #endregion // ------------

        #region -------- Register 0x8002 -------- PD_INT_STS0
        public const UInt16 r9090 = 0x9090;
        public const byte r9090_DISCHARGE_ACTIVE = 0x1;
        public const byte r9090_DISCHARGE_INACTIVE = 0x2;

        /// <summary>
        /// Single-bit masks that are combined with bitwise OR; for example, ROLE_DFCAP |
        /// DUAL_ROLE_CAP gives 0x05.
        /// </summary>
        public const UInt16 r8002 = 0x8002;
        public const byte r8002_ROLE_DFCAP = 0x01;	/* Cap override for  dual or dead battery role */
        public const byte r8002_DEAD_BAT_CAP = 0x02;	/* Enables Dead Battery only */
        public const byte r8002_DUAL_ROLE_CAP = 0x04;	/* Enables Round Robin Swaps */
        public const byte r8002_PWR_PRVID_CAP = 0x08;	/* Enables VSafe5V Only */
        public const byte r8002_PWR_LOW_TRESH = 0x10;	/* Enables VSafe0V Transition */
        #endregion

        #region -------- Register 0x8004 -------- PD_HOST_CMD_ST
        /// <summary>
        /// Each constant is one bit, from 1 to 128, so a register byte is tested with value &amp;
        /// mask.
        /// </summary>
        public const UInt16 r8004 = 0x8004;
        public const byte r8004_USBPD_ON = 1;
        public const byte r8004_ROLE_SWAP = 2;
        public const byte r8004_GOTO_MIN = 4;
        public const byte r8004_RESP_ACPT = 8;
        public const byte r8004_RESP_REJT = 16;
        public const byte r8004_RESP_WAIT = 32;
        public const byte r8004_PWR_SW_RDY = 64;
        public const byte r8004_DR_SWAP = 128;
        #endregion

        #region -------- Register 0x8005 -------- PD_HOST_CMD_CTL
        public const UInt16 r8005 = 0x8005;
        public const byte r8005_PWRCHG_REQ = 1;
        public const byte r8005_VCONN_SWAP = 2;
        public const byte r8005_SNK_RDO_VLD = 4;
        public const byte r8005_GET_REMOTE_CAP = 8;
        public const byte r8005_FORCE_HARD_RST = 16;
        public const byte r8005_FORCE_SOFT_RST = 32;
        public const byte r8005_PD_CONTRACT_VLD = 64;
        public const byte r8005_VBUS_CONF_VLD = 128;
        #endregion

        #region -------- Register 0x8008 -------- DPM_PDO_INFO
        public const UInt16 r8008 = 0x8008;
        public const byte r8008_PD_GO = 1;
        public const byte r8008_CURMOD_SOURCE = 2;
        public const byte r8008_PD_INSDET = 4;
        public const byte r8008_PWROVF_HRST = 8;
        public const byte r8008_PORTSTS_READY = 16;
        public const byte r8008_PORTSTS_DISABLE = 32;
        public const byte r8008_GET_CAPDAT_ACK = 64;
        public const byte r8008_GET_CAPDAT_ABT = 128;
        #endregion

        #region -------- Register 0x8009 -------- VBUS_COND
        public const UInt16 r8009 = 0x8009;
        public const byte r8009_VBUS_CAP_ENOUGH = 1;
        public const byte r8009_VBUS_STABLE = 2;
        public const byte r8009_VBUSDB_TURNON = 4;
        public const byte r8009_VENDER_REQ_ACK = 8;
        /// <summary>
        /// A multi-bit field in bits 4 to 6 (0x70), read as (value &amp; 0x70) &gt;&gt; 4; a
        /// register value of 0x35 gives 3.
        /// </summary>
        public const byte r8009_RCV_PDO_NUM_msk = 112;
        #endregion

        #region -------- Register 0x800A -------- PD_Change_Stat
        public const UInt16 r800A = 0x800A;
        public const byte r800A_PD_REQ_CHG_DONE = 1;
        public const byte r800A_SWAP_CHG_DONE = 2;
        public const byte r800A_DB_CHG_DONE = 4;
        public const byte r800A_DRSWAP_CHG_DONE = 8;
        public const byte r800A_VCONN_SWAP_CHG_DONE = 16;
        #endregion

        #region -------- Register 0x8010 -------- PD_INT_STS1
        public const UInt16 r8010 = 0x8010;
        public const byte r8010_RCV_HARD_RST_INT = 1;
        public const byte r8010_RCV_SOFT_RST_INT = 2;
        public const byte r8010_RCV_CAP_INT = 4;
        public const byte r8010_RCV_REQ_INT = 8;
        public const byte r8010_RCV_SWAP_INT = 16;
        public const byte r8010_RCV_ACPT_INT = 32;
        public const byte r8010_RCV_REJT_INT = 64;
        public const byte r8010_RCV_GTMIN_INT = 128;
        #endregion

        #region -------- Register 0x8050 -------- TYPE_C_CAP
        public const UInt16 r8050 = 0x8050;
        #endregion

        #region -------- Register 0x809A -------- TYPE_C_STA2
        public const UInt16 r809A = 0x809A;
        public const byte r809A_SNKCUR_IO_OPT = 1;
        public const byte r809A_DISABLE_DROLECHK = 2;
        public const byte r809A_PD_GOOGLE_OPT = 4;
        public const byte r809A_VCONN_AON = 8;
        public const byte r809A_SRC_TRY = 16;
        public const byte r809A_SNK_TRY = 32;
        public const byte r809A_TYPC_CUR_FLAG_OPT = 64;
        public const byte r809A_FORCE_VAID_EN = 128;
        #endregion

        #region -------- Register 0x80D3 -------- TYPEC_CTRL2
        public const UInt16 r80D3 = 0x80D3;
        public const byte r80D3_CABLE_RST = 16;
        public const byte r80D3_FORCE_UNCONN = 32;
        public const byte r80D3_EXT_VCONN_SW_OPT = 64;
        public const byte r80D3_EXT_R_SW_OPT = 128;
        #endregion

        #region -------- Register 0x80D0 -------- TYPEC_CTRL1
        public const UInt16 r80D0 = 0x80D0;
        public const byte r80D0_TYPC_DIR_SEL = 0x02;
        public const byte r80D0_TYPC_DUAL_ROLE_CAP = 0x04;
        public const byte r80D0_VCONN_SWAP_CAP = 0x40;
        public const byte r80D0_VCONN_SRC_CAP = 0x80;
        #endregion

        #region -------- IspCmd.Register 0x80D4 -------- TYPEC_STA1
        public const UInt16 r80D4 = 0x80D4;
        #endregion

        #region -------- IspCmd.Register 0x80D8 -------- CTL0
        public const UInt16 r80D8 = 0x80D8;
        #endregion

        #region -------- IspCmd.Register 0x80D9 -------- BNK_PWR_CTL
        public const UInt16 r80D9 = 0x80D9;
        #endregion

        #region -------- IspCmd.Register 0x80DA -------- RID_STA1
        public const UInt16 r80DA = 0x80DA;
        #endregion

        #region -------- IspCmd.Register 0x80DB -------- RID_STA3
        public const UInt16 r80DB = 0x80DB;
        #endregion

        #region -------- IspCmd.Register 0x80DC -------- CTL11
        public const UInt16 r80DC = 0x80DC;
        #endregion

        #region -------- IspCmd.Register 0x80DD -------- CTL12
        public const UInt16 r80DD = 0x80DD;
        public const byte r80DD_TYPC_CAB_DET = 8;
        public const byte r80DD_DBSTS = 16;
        public const byte r80DD_CC_SEL = 32;
        public const byte r80DD_CURMODE_UFP = 64;
        public const byte r80DD_VCONN_SOURCE = 128;
        #endregion

        #region -------- Register 0x8110 -------- StdDPMStat1
        public const UInt16 r8110 = 0x8110;
        public const byte r8110_RCV_IDENT_INTR = 0x01;
        public const byte r8110_RCV_SVID_INTR = 0x02;
        public const byte r8110_RCV_MODE_INTR = 0x04;
        public const byte r8110_RCV_ENTER_INTR = 0x08;
        public const byte r8110_RCV_EXIT_INTR = 0x10;
        public const byte r8110_RCV_ATTENT_INTR = 0x20;
        public const byte r8110_RCV_DPSTS_INTR = 0x40;
        public const byte r8110_RCV_DPCONF_INTR = 0x80;

        #endregion

        #region -------- Register 0x8121 -------- StdDPMReg25
        public const UInt16 r8121 = 0x8121;

        #endregion

        #region -------- IspCmd.Register 0x818F -------- ExtDPMReg15
        public const UInt16 r818F = 0x818F;
        public const byte r818F_MCU_GET_REMOTE_CAP = 1;
        public const byte r818F_MCU_GET_CAP_TYPE = 2;
        public const byte r818F_UFP_CHK_VBUS_OPT = 4;
        #endregion

        #region -------- Register 0x81DD -------- ExtDPMReg4D
        public const UInt16 r81DD = 0x81DD;
        public const byte r81DD_BC_QC_PWR_5V_ON = 1;
        public const byte r81DD_QC_PWR_9V_ON = 2;
        public const byte r81DD_QC_PWR_12V_ON = 4;
        public const byte r81DD_QC_PWR_20V_ON = 8;
        public const byte r81DD_HWDPM_SNK_PWCTL_ON = 16;
        /// <summary>
        /// A three-bit field in bits 5 to 7 (0xE0), unlike the single-bit masks before it.
        /// </summary>
        public const byte r81DD_HWDPM_SRC_PWCTL_VAL = 224;
        #endregion

        #region -------- IspCmd.Register 0x8354 -------- HWDPM_CCC_Config_5
        public const UInt16 r8354 = 0x8354;
        /// <summary>
        /// P2P_REV occupies bits 4 and 5 and is read as (value &amp; r8354_P2P_REV_msk) &gt;&gt;
        /// r8354_P2P_REV_sht; for 0x25 this gives 0x20 &gt;&gt; 4 = 2, which equals
        /// PD_PD30_354H_P2P_REV_PD30.
        /// </summary>
        public const byte r8354_P2P_REV_msk = 48;
        public const byte r8354_P2P_REV_sht = 4;
        public const byte PD_PD30_354H_P2P_REV_PD20 = 1;
        public const byte PD_PD30_354H_P2P_REV_PD30 = 2;

        #endregion


        /// <summary>
        /// Addresses here are written in decimal with the hex in the trailing comment. Only the
        /// decimal is compiled, so keep the two in step when editing.
        /// </summary>
        public const ushort RegAdr_PRAM_MAX = 24575;// $5FFF
        public const UInt16 RegAdr_VER_FAE = 33012;// $80F4
        public const UInt16 RegAdr_VER_BASE = 33018;// $80FA
        public const UInt16 RegAdr_VER_FW = 33022;// $80FE        
        public const UInt16 RegAdr_VER_HW_KERNEL = 62242;// $F322
        // First register of each version block in the HW setting of an image
        public const UInt32 ADDR_VER_FAE = RegAdr_VER_FAE;
        public const UInt32 ADDR_VER_BASE = RegAdr_VER_BASE;
        public const UInt32 ADDR_VER_HW_KERNEL = RegAdr_VER_HW_KERNEL;


        /// <summary>
        /// An rmsk_ constant is a bit mask for the address declared just above it, and an rval_
        /// constant is a whole value for that register.
        /// </summary>
        public const UInt16 RegAdr_8008 = 32776;// $8008
        public const byte rmsk_8008_CURMOD_SOURCE = 2;
        public const UInt16 RegAdr_80D3 = 32979;// $80D3
        public const byte rmsk_80D3_EXT_VCONN_SW_OPT = 64;
        public const byte rmsk_80D3_EXT_R_SW_OPT = 128;
        public const UInt16 RegAdr_80DD = 32989;// $80DD
        public const byte rmsk_80DD_TYPC_CAB_DET = 8;
        public const UInt16 RegAdr_DPM_EXT_DATA = 33280;// $8200
        public const UInt16 RegAdr_RX_EXT_DATA_EN = 33616;// $8350
        public const byte rmsk_RX_EXT_DATA_EN = 1;
        public const UInt16 RegAdr_8351 = 33617;// $8351
        public const byte rmsk_HW_CA_EN = 1;
        public const byte rmsk_HW_CA_DETACH_VALUE = 2;
        public const UInt16 RegAdr_835C = 33628;// $835C
        public const byte rmsk_MCU_CHUNK_CTL = 64;
        /// <summary>
        /// 41984 is 0xA400, the same start as the first RegUsbBufList range.
        /// </summary>
        public const UInt16 RegAdr_USB_EP0_BUFFER = 41984;// $A400
        public const UInt16 RegAdr_USB_EPA_BUFFER = 43008;// $A800
        public const UInt16 RegAdr_USB_EPC_BUFFER = 44032;// $AC00
        public const UInt16 RegAdr_USB_EP0_BUFFER_OWN = 61568;// $F080
        public const UInt16 RegAdr_USB_EPA_BUFFER_OWN = 61584;// $F090
        public const UInt16 RegAdr_USB_EPC_BUFFER_OWN = 61588;// $F094
        public const UInt16 RegAdr_USB_HID1_BUFFER_OWN = 61596;// $F09C
        public const UInt16 RegAdr_USB_HID2_BUFFER_OWN = 61598;// $F09E
        public const UInt16 RegAdr_F004 = 61444;// $F004
        public const byte rval_MCLKSWSRC_SEL_6M = 0;
        public const byte rval_MCLKSWSRC_SEL_120M = 1;
        public const byte rval_MCLKSWSRC_SEL_24M = 2;
        public const byte rval_MCLKSWSRC_SEL_12M = 3;
        public const UInt16 RegAdr_F005 = 61445;// $F005
        public const byte rval_MCLKDIV_NO_DIVISION = 0;
        public const byte rval_MCLKDIV_DIV2 = 1;
        public const byte rval_MCLKDIV_DIV3 = 2;
        public const byte rval_MCLKDIV_DIV4 = 3;
        public const UInt16 RegAdr_CLK_RESET = 61448;// $F008
        public const byte rval_MCLK = 2;
        public const UInt16 RegAdr_WDG_RST_COUNT_VALUE = 61455;// $F00F
        /// <summary>
        /// Same address as RegAdr_DUMMY_REG_F0F5 further down: this name uses bit 0 as a mask,
        /// while that one carries the values 4 and 8 for the same byte.
        /// </summary>
        public const UInt16 RegAdr_RELEASE_ROMLD_MTP_PD_N = 61685;// $F0F5
        public const byte rmsk_RELEASE_ROMLD_MTP_PD_N = 1;
        public const UInt16 RegAdr_ROMLD_DMA_ROM_ADDR = 61696;// $F100 
        public const UInt16 RegAdr_ROMLD_DMA_BUF_ADDR = 61700;// $F104 
        public const UInt16 RegAdr_ROMLD_DMA_LENGTH = 61702;// $F106 
        /// <summary>
        /// The command codes for this register are the rval_ROMLD_CMD_ values 1 through 8 that
        /// follow.
        /// </summary>
        public const UInt16 RegAdr_ROMLD_CMD = 61704;// $F108 
        public const UInt16 RegAdr_ROMLD_CMD_RUNNING_FLAG = 61705;// $F109 
        public const UInt16 RegAdr_ROMLD_CMD_WRITE_DBUF = 61706;// $F10A 
        public const UInt16 RegAdr_ROMLD_CMD_READ_DBUF = 61707;// $F10B 
        public const byte rval_ROMLD_CMD_ROMLD_AUTO_DMA_READ = 1;
        public const byte rval_ROMLD_CMD_ROMLD_BYTE_WRITE = 2;
        public const byte rval_ROMLD_CMD_ROMLD_BYTE_WRITE_END = 3;
        public const byte rval_ROMLD_CMD_ROMLD_BYTE_READ = 4;
        public const byte rval_ROMLD_CMD_ROMLD_BYTE_READ_END = 5;
        public const byte rval_ROMLD_CMD_ROMLD_MANUAL_DMA_WRITE = 6;
        public const byte rval_ROMLD_CMD_ROMLD_MANUAL_DMA_READ = 7;
        public const byte rval_ROMLD_CMD_ROMLD_I2C_START = 8;
        public const UInt16 RegAdr_ROMLD_DMA_XOR_VALUE = 61708;// $F10C 
        public const UInt16 RegAdr_ROMLD_DMA_CRC_INIT_VALUE = 61709;// $F10D 
        public const UInt16 RegAdr_ROMLD_CSR_F110 = 61712;// $F110 
        public const byte rmsk_ROMLD_SPI_FAST_MODE = 16;
        public const byte rmsk_ROMLD_SPI_4B_ADDR_MODE = 32;
        public const UInt16 RegAdr_ROMLD_CSR_F111 = 61713;// $F111 
        public const byte rmsk_ROMLD_I2CSLV_MASK = 128;
        /// <summary>
        /// A two-bit field in bits 0 and 1 selecting the SPI clock speed.
        /// </summary>
        public const UInt16 RegAdr_SPI_CLKSPD_SEL = 61714;// $F112 
        public const byte rmsk_SPI_CLKSPD_SEL = 3;
        public const UInt16 RegAdr_FORCE_SRC_SEL_TYPE = 61724;// $F11C 
        public const byte rval_FORCE_SRC_SEL_TYPE_NONE = 0;
        public const byte rval_FORCE_SRC_SEL_TYPE_MTP = 1;
        public const byte rval_FORCE_SRC_SEL_TYPE_SPI = 2;
        public const byte rval_FORCE_SRC_SEL_TYPE_I2C = 3;
        public const UInt16 RegAdr_HW_ROMLD_CHK_CRC_VALUE = 61721;// $F119 
        public const UInt16 RegAdr_HW_SET_CHK_VALUE = 61723;// $F11B 
        public const UInt16 RegAdr_BOOT_STATUS = 61728;// $F120 
        public const UInt16 RegAdr_ROMLD_REG_LOCK = 61729;// $F121,  
        /// <summary>
        /// rmsk_MTP_TRIM covers bits 0 and 1, and the program and erase locks are bits 2 and 3.
        /// </summary>
        public const UInt16 RegAdr_MTP_CTRL = 61784;// $F158 
        public const byte rmsk_MTP_TRIM = 3;
        public const byte rmsk_MTP_PROGRAM_LOCK = 4;
        public const byte rmsk_MTP_ERASE_LOCK = 8;
        public const UInt16 RegAdr_MTP_ST_DIVIDE_CLK_NUM = 61785;// $F159 
        public const UInt16 RegAdr_MTP_AD_0 = 61788;// $F15C 
        public const UInt16 RegAdr_MTP_AD_1 = 61789;// $F15D 
        /// <summary>
        /// Command codes 0 to 4 fit in bits 0 to 2, while rmsk_MTP_RUNNING_FLAG is bit 4 (16),
        /// outside that range.
        /// </summary>
        public const UInt16 RegAdr_MTP_CMD = 61792;// $F160 
        public const byte rval_MTP_CMD_IDLE = 0;
        public const byte rval_MTP_CMD_READ = 1;
        public const byte rval_MTP_CMD_CHIP_ERASE = 2;
        public const byte rval_MTP_CMD_SECTOR_ERASE = 3;
        public const byte rval_MTP_CMD_PROGRAM = 4;
        public const byte rmsk_MTP_RUNNING_FLAG = 16;
        public const UInt16 RegAdr_DUMMY_REG_F0F5 = 61685;// $F0F5 
        public const byte rval_FORCE_MCU_RST = 4;
        public const byte rval_FORCE_MCU_RST_VALUE = 8;
        public const UInt16 RegAdr_I2CS_CONFIG = 61744;// $F130 
        public const byte rval_I2CS_CONFIG = 7;
        /// <summary>
        /// RegVal_CHIP_ID_VER is a mutable static that starts at 0 until some caller stores a
        /// value.
        /// </summary>
        public const ushort RegAdr_CHIP_ID_VER = 61440;// $F000 //non-BA version
        public static byte RegVal_CHIP_ID_VER = 0;
        /// <summary>
        /// Signature, host activity flag and heartbeat are three consecutive addresses, 0x9081 to
        /// 0x9083.
        /// </summary>
        public const UInt16 RegAdr_Signature = 36993; //$9081;//Signature 
        public const UInt16 RegAdr_Host_ActFlag =   36994; //$9082; //
        public const UInt16 RegAdr_Host_Heartbeat = 36995;//$9083;
        #endregion
    }

    static public class IspImgUtil
    {

        static public void Add_JYS_EQ(string strFile, UInt16 addr, List<FunHwSetting.RegItem> regList)
        {
            int i = 0;
            string strRet = "";
            byte[] aEQ = new byte[49];

            // X2 prints at least two hex digits, so addresses above FF still appear in full.
            log.InfoFormat("Add_JYS_EQ: file={0} addr={1:X2}", strFile, addr);

            // Errors from File.ReadAllLines, such as a missing file, propagate to the caller.
            List<string> lstTxt = File.ReadAllLines(strFile).ToList();
            foreach (string val in lstTxt)
            {
                strRet = val.Trim().ToLower();
                if (strRet.Length != 4) continue;
                // On a failed parse, TryParse writes 0 to aEQ[i] but i does not advance, so the
                // next valid line overwrites that slot.
                if (Byte.TryParse(strRet.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out aEQ[i])) i++;
                if (i == aEQ.Length) break;
            }

            if (i != aEQ.Length)
            { throw new Exception("EQ file invalid."); }

            // The 49th value is placed first. Example with addr 0x0100: aEQ[48] goes to 0x0100,
            // aEQ[0] to 0x0101, and aEQ[47] to 0x0130.
            regList.Add(new FunHwSetting.RegItem((UInt32)addr, aEQ[aEQ.Length - 1]));
            addr++;
            for (int n = 0; n < 48; n++)
            {
                regList.Add(new FunHwSetting.RegItem((UInt32)addr, aEQ[n]));
                addr++;
            }
        }

        /// <summary>
        /// Logger named after IspImgUtil, used by Add_JYS_EQ to record each file and starting
        /// address.
        /// </summary>
        static private readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
