/*
 * Builds a register-setting binary image (.bin) and a readable note (.txt) from a text profile,
 * converts register source files into such a profile, and decodes an existing image back into
 * register maps. GenHwImage reads the profile's sections into zones and turns them into three
 * register sequences: preload, normal and postload. It writes a header, then each sequence as
 * grouped register writes, then a checksum write, padding and an optional CRC. The static streams
 * sfBin and sfNote and the group state bGenImage_Started/uiGenImage_Addr are shared by the helper
 * methods. Those helpers work only while GenHwImage or GetRegister has the streams open.
 * GetRegister reads the same group encoding that GenHwImg_AddGroup_Start writes.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DrateTo.Util;

namespace DrateTo.FunHwSetting
{
    public static class EJ899_GenHw
    {
        static readonly ILog   log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// When true, GenHwImage copies Opts_FAE_VER over the profile-derived FAE version bytes
        /// just before they are added to the preload sequence, so this option takes precedence over
        /// the profile.
        /// </summary>
        public static bool      Opts_Add_FAE_VER = false;
        /// <summary>
        /// Six bytes; GenHwImage copies EJ899.RegVal_VER_FAE.Length bytes from here, so that length
        /// must not exceed six.
        /// </summary>
        public static byte[]    Opts_FAE_VER = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// False until the first group of the current image is written; while false,
        /// GenHwImg_AddGroup_Start always emits a bank byte.
        /// </summary>
        static bool bGenImage_Started = false;
        /// <summary>
        /// Address of the last group start written; GenHwImg_AddGroup_Start compares its bank
        /// against the next group's bank to decide whether a new bank byte is needed.
        /// </summary>
        static uint uiGenImage_Addr = 0xFFFFFFFF;

        /// <summary>
        /// Open output image while GenHwImage runs; GenHwImg_AddGroup_Start, GenHwImg_Process_Zone,
        /// GenHwImg_Add_CheckValue and GenHwImg_Add_Reg write through it and need it set.
        /// </summary>
        static Stream sfBin = null;
        /// <summary>
        /// Open note writer while GenHwImage or GetRegister runs; GenHwImg_RegMap and
        /// GenHwImg_Zone_RegSeq write through it.
        /// </summary>
        static StreamWriter sfNote = null;

        /// <summary>
        /// GenHwImage Init
        /// </summary>
        public static void GenHwImage_Init()
        {
            // Resets the FAE options to off and six zero bytes.
            Opts_Add_FAE_VER    = false;
            Opts_FAE_VER        = new byte[6];
        }

        /// <summary>
        /// GenHwImage from Profile
        /// </summary>
        /// <param name="strProfile"></param>
        /// <param name="strOutFile"></param>
        /// <param name="bStdOut"></param>
        /// <returns></returns>
        public static bool GenHwImage(string strProfile, string strOutFile, bool bStdOut)
        {
            // Steps run in a fixed order: parse zones, build sequences, fix version registers,
            // write header, body and tail, add padding and CRC, close the image, then write the
            // note from the closed file. Any exception sets ErrCode, logs, closes open streams and
            // returns false.
            try
            {
                if(bStdOut) CaUtil.StdOut_Title("Generate HwSetting Image");

                int     nOffset     = 0;
                long    lFileSize   = 0;

                // Static state from an earlier run is cleared so the first body group always
                // starts with a bank byte.
                sfBin               = null;
                sfNote              = null;

                bGenImage_Started   = false;
                uiGenImage_Addr     = 0xFFFFFFFF;

                FileInfo    fiOut       = new FileInfo(strOutFile);
                // The image goes next to strOutFile with a .bin extension, while the note goes
                // next to the profile, not next to the image.
                string      strOutBin   = Path.ChangeExtension(strOutFile, ".bin");
                string      strOutTxt   = Path.ChangeExtension(strProfile, ".txt");
                // A .txt profile would be overwritten by its own note, so its note gets a second .txt.
                if (String.Compare(strOutTxt, strProfile, true) == 0) strOutTxt += ".txt";

                // regOp holds one running value per address and is shared by all three zones, so
                // bit edits made in preload carry into normal and postload.
                List<RegItem>   regOp       = new List<RegItem>();      // Xtensa-Debug command
                List<RegItem>   regSeqL2    = new List<RegItem>();      // Normal Register Sequence
                List<RegItem>   regSeqL1    = new List<RegItem>();      // PreLoad Register Sequence
                List<RegItem>   regSeqL3    = new List<RegItem>();      // PostLoad Register Sequence


                //-------------------------------------------------------------------------------------------------------
                // 1. Build Linklist---> Deflt register
                //-------------------------------------------------------------------------------------------------------

                EJ899.Clear_VerInfo();  // Clear Version Infomation

                // Defaults are sorted by address so GenHwImg_RegMap can print them as a map at the
                // end.
                RegDefSet regInfo = (RegDefSet)CaUtil.Import(EJ899.DefaultRegisterValue, typeof(RegDefSet));
                regInfo.RegList.Sort((RegItem r1, RegItem r2) => { return (int)(r1.Addr - r2.Addr); });

                //-------------------------------------------------------------------------------------------------------
                // 2. Analysis Profile-> ZoneList
                //    ProfileZone -> ZONE_PROFILE
                //    HwCfgFun    -> HWCFG_FUN
                //-------------------------------------------------------------------------------------------------------

                // Load Text Profile
                List<string> strLines = File.ReadAllLines(strProfile).ToList();

                // Init
                HwSettingProfile    hwSetting   = new HwSettingProfile();
                hwSetting.Initial();

                // Zone Extraction
                ZoneUpdate(hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal), SectionType.Normal, strLines);
                // NormalUpdate lines are appended to the Normal zone after the Normal lines,
                // wherever that section sits in the file. Their edits therefore apply last.
                ZoneUpdate(hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal), SectionType.NormalUpdate, strLines);
                ZoneUpdate(hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.PreLoad), SectionType.PreLoad, strLines);
                ZoneUpdate(hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.PostLoad), SectionType.PostLoad, strLines);


                //-------------------------------------------------------------------------------------------------------
                // 3. Generate Image - Register sequence
                //-------------------------------------------------------------------------------------------------------
                GenHwImg_Zone_Process(regInfo.RegList, regOp, regSeqL1, hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.PreLoad));
                // Zones are processed preload, normal, postload; this order decides how bit edits
                // accumulate in regOp.
                GenHwImg_Zone_Process(regInfo.RegList, regOp, regSeqL2, hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal));
                // Only the normal sequence and regOp are then sorted by address; preload and
                // postload keep profile order, so only address runs that are adjacent in that
                // order can share a group.
                GenHwImg_Zone_Process(regInfo.RegList, regOp, regSeqL3, hwSetting.ZoneSet.Find(it => it.ZoneSel == ZoneType.PostLoad));

                // Normal Seq: Sort by Register Address
                regSeqL2.Sort((RegItem r1, RegItem r2) => { return (int)(r1.Addr - r2.Addr); });

                // Xtensa-Debug Command: Sort by Register Address
                regOp.Sort((RegItem r1, RegItem r2) => { return (int)(r1.Addr - r2.Addr); });

                // JYS EQ Table Enable
                if (EJ899_GenImg.Opts_JysEQ) IspImgUtil.Add_JYS_EQ(EJ899_GenImg.strFileName_JysEQ, 0x5F9F, regSeqL2);

                // Add FAE - Version
                ProcessVersion_Remove(EJ899.RegVal_VER_FAE, 0x80F4, regOp, regSeqL1, regSeqL2, regSeqL3);
                // Each version block's addresses are dropped from all three sequences. If the
                // profile touched such an address, its last running value in regOp replaces the
                // stored version byte.
                ProcessVersion_Remove(EJ899.RegVal_VER_BASE, 0X80FA, regOp, regSeqL1, regSeqL2, regSeqL3);
                ProcessVersion_Remove(EJ899.RegVal_VER_HW_KERNEL, 0XF322, regOp, regSeqL1, regSeqL2, regSeqL3);

                // Each call inserts at positions 0.., so later calls land in front. The final
                // preload order is FAE block, then BASE, then HW_KERNEL, then the profile's
                // preload lines.
                ProcessVersion_Add(EJ899.RegVal_VER_HW_KERNEL, 0XF322, regSeqL1);
                ProcessVersion_Add(EJ899.RegVal_VER_BASE, 0X80FA, regSeqL1);
                // Runs after ProcessVersion_Remove, so these option bytes replace whatever the
                // profile set at the FAE addresses.
                if(Opts_Add_FAE_VER) Array.Copy(Opts_FAE_VER, EJ899.RegVal_VER_FAE, EJ899.RegVal_VER_FAE.Length);
                ProcessVersion_Add(EJ899.RegVal_VER_FAE, 0x80F4, regSeqL1);


                //-------------------------------------------------------------------------------------------------------
                // 4. Generate Image - FileHeader
                //-------------------------------------------------------------------------------------------------------
                sfBin = File.Open(strOutBin, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                // The header is the signature followed by 11 bytes; GetRegister checks the same
                // signature when decoding.
                sfBin.Write(EJ899.Hw_Signature, 0, EJ899.Hw_Signature.Length);

                // With signature length S, the byte at S+1 holds S+10. Adding one gives S+11, the
                // first body byte; GetRegister reads that byte and adds one to find the body.
                nOffset = EJ899.Hw_Signature.Length + 1 + 9;
                sfBin.WriteByte((byte)nOffset);     //   HwSetting Offset
                sfBin.WriteByte((byte)nOffset);     //   Command Checksum Offset
                // nOffset now equals the body start and is later the start of the XOR range.
                nOffset++;
                for (int i = 0; i < 4; i++) sfBin.WriteByte(0xFF);

                // Five bytes are written in either branch, keeping the body at the same offset
                // with or without CRC.
                if (EJ899_GenImg.Opts_WoCrc)
                    for (int i = 0; i < 5; i++) sfBin.WriteByte(0xFF);   // $ Usage Unknwon
                else
                {
                    // The four zero bytes after this marker are the CRC field left for the CRC
                    // step.
                    sfBin.WriteByte(0x55);
                    for (int i = 0; i < 4; i++) sfBin.WriteByte(0x00);  //   CRC
                }

                //-------------------------------------------------------------------------------------------------------
                // 5. Generate Image - Body
                //-------------------------------------------------------------------------------------------------------
                GenHwImg_Process_Zone(regSeqL1);
                // Sequences are written back to back; the bank-byte state carries across, so a
                // zone starting in the same bank as the previous one gets no bank byte.
                GenHwImg_Process_Zone(regSeqL2);
                GenHwImg_Process_Zone(regSeqL3);

                //-------------------------------------------------------------------------------------------------------
                // 6. Generate Image - Tail
                //-------------------------------------------------------------------------------------------------------
                GenHwImg_Add_CheckValue(nOffset);

                // Padding follows the checksum write, so it is outside the XOR range.
                sfBin.Write(EJ899.Hw_Padding, 0, EJ899.Hw_Padding.Length);      // Add Padding 0xFF
                // The size shown to the user is taken after padding and before any CRC step.
                lFileSize = sfBin.Length;

                if (!EJ899_GenImg.Opts_WoCrc)
                {
                    // Runs only when the CRC field was reserved in the header.
                    EJ899.GenCRC(sfBin, false);   // HwSetting - CRC Generate is Verified
                }
                // Closing first matters: Checksum.GenerateCrc below reads the finished image from
                // disk by path.
                sfBin.Close();
                sfBin = null;

                //-------------------------------------------------------------------------------------------------------
                // 9. Show Checksum and HwSetting Sequence
                //-------------------------------------------------------------------------------------------------------
                sfNote = new StreamWriter(strOutTxt, false);
                sfNote.WriteLine(CaUtil.MsgTitle("Checksum / CRC of Hardware Setting"));
                // Fills the Checksum static properties read on the following lines.
                Checksum.GenerateCrc(strOutBin, false);
                sfNote.WriteLine("8 bits: {0:X2}/{1:X2}", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
                sfNote.WriteLine("CRC-16(ARC): {0:X4}", Checksum.CRC_16_ARC);
                sfNote.WriteLine("CRC-16(MODBUS): {0:X4}", Checksum.CRC_16_MODBUS);
                sfNote.WriteLine("CRC-32: {0:X8}", Checksum.CRC_32);
                sfNote.WriteLine(Environment.NewLine);
                sfNote.WriteLine(CaUtil.MsgTitle("Hardware Setting Output Sequence"));

                // Sequences are listed in the order they were written to the body.
                GenHwImg_Zone_RegSeq(ZoneType.PreLoad, regSeqL1);
                GenHwImg_Zone_RegSeq(ZoneType.Normal, regSeqL2);
                GenHwImg_Zone_RegSeq(ZoneType.PostLoad, regSeqL3);
                sfNote.WriteLine();

                // The running values (one per address, sorted) and then the defaults are printed
                // as 16×16 page maps.
                GenHwImg_RegMap("Hardware Setting Output Map", regOp);                    // Xtensa-Debug command sequence
                GenHwImg_RegMap("Register Default Value", regInfo.RegList);            // Register Default Map
                sfNote.Close();
                sfNote = null;

                if (bStdOut)
                {
                    CaUtil.StdOut_Content(1, "Input File: {0}", Path.GetFileName(strProfile));
                    CaUtil.StdOut_Content(1, "Output File: {0}, {1}", Path.GetFileName(strOutBin), Path.GetFileName(strOutTxt));
                    CaUtil.StdOut_Content(1, "Image Size: {0} bytes", lFileSize);
                }
                return true;
            }
            catch (Exception exp)
            {
                // Streams are closed here because an exception may leave either one open; the
                // output files may then be partial.
                ErrCode.SetError(exp.Message);
                log.Error(exp);

                if (sfBin != null) sfBin.Close();
                if (sfNote != null) sfNote.Close();

                return false;
            }
        }


        /// <summary>
        /// Convert from ISP2 Source code to Profile
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static bool ConvertSrcToPro(string strFileName)
        {
            // Writes a .pro next to strFileName: fixed help text, a NormalUpdate section, the
            // kernel file's Normal lines followed by registers pulled from the source, and the
            // kernel's PreLoad and PostLoad text.
            try
            {
                int nPos = 0, nEnd = 0;
                int nIfCnt = 0;
                bool bAddOffset = false;
                UInt32 uiBank = 0;
                UInt32 uiAddr = 0;
                byte bValue = 0;
                string strCode = "";
                string strRegVal = "";

                StreamWriter sfPro = new StreamWriter(Path.ChangeExtension(strFileName, ".pro"), false);
                StreamReader sfSrc = File.OpenText(strFileName);
                // The kernel file is read from EJ899.HwSetting_Kernel, independent of the source
                // given.
                StreamReader sfKnl = File.OpenText(EJ899.HwSetting_Kernel);

                SectionType emSectionType = SectionType.None;
                string strNormal    = "";
                string strLoad      = "";
                string strPostLoad  = "";

                // 1. Extract default value from HwSetting_Kernel.cpp
                while ((strCode = sfKnl.ReadLine()) != null)
                {
                    // A line whose trimmed text equals a section's description (ignoring case)
                    // switches the target section. Lines before the first marker are dropped
                    // because emSectionType is still None.
                    if (string.Compare(SectionType.Normal.ToDescription(), strCode.Trim(), true) == 0) { emSectionType = SectionType.Normal; continue; }
                    if (string.Compare(SectionType.PreLoad.ToDescription(), strCode.Trim(), true) == 0) { emSectionType = SectionType.PreLoad; continue; }
                    if (string.Compare(SectionType.PostLoad.ToDescription(), strCode.Trim(), true) == 0) { emSectionType = SectionType.PostLoad; continue; }

                    switch (emSectionType)
                    {
                        // Each kernel line is copied as it is, braces included.
                        case SectionType.Normal:    strNormal   += strCode + Environment.NewLine; break;
                        case SectionType.PreLoad:   strLoad     += strCode + Environment.NewLine; break;
                        case SectionType.PostLoad:  strPostLoad += strCode + Environment.NewLine; break;
                    }
                }

                // 2. Extract register value from Source
                string strRegRecord = "";
                string strRegRemove = "";

                // Source lines are matched in priority order: a bank line, then an address line,
                // then a value line. Any other line is ignored.
                while ((strCode = sfSrc.ReadLine()) != null)
                {
                    strCode = strCode.Trim();

                    // A line starting with '#' is a comment, but only when longer than one
                    // character.
                    if ((strCode.Length > 1) && strCode.Substring(0, 1).Contains("#")) continue;
                    // The counter tracks &if nesting; lines inside any block are skipped. The
                    // closing &endif line itself is still examined once the count is back to zero.
                    if (strCode.Contains("&if"))    nIfCnt++;
                    if (strCode.Contains("&endif")) nIfCnt--;
                    if (nIfCnt > 0) continue;

                    // Only the single hex digit after 4'h is read and moved to the top nibble. For
                    // example, BANK_SEL = 4'h8 gives bank 0x8000.
                    if (strCode.Contains("BANK_SEL") && strCode.Contains("4'h"))
                    {
                        if(strCode.Length < (strCode.IndexOf("4'h") + 4)) continue;

                        nPos = strCode.IndexOf("4'h") + "4'h".Length;
                        uiBank = (UInt32)Int32.Parse(strCode.Substring(nPos, 1), System.Globalization.NumberStyles.HexNumber) << 12;
                    }
                    else if (strCode.Contains("ADDRESS") && strCode.Contains("12'h"))
                    {
                        // The address is the hex text from after 12'h up to a '#' comment or line
                        // end; HexNumber parsing allows surrounding spaces.
                        if (strCode.Length < (strCode.IndexOf("12'h") + "12'h".Length + 1)) continue;

                        nEnd = strCode.Length;
                        if (strCode.IndexOf("#") != -1) nEnd = strCode.IndexOf("#");

                        nPos = strCode.IndexOf("12'h") + "12'h".Length;
                        bAddOffset = true;
                        // The flag makes the next value line use this address exactly instead of
                        // incrementing.
                        uiAddr = (UInt32)Int32.Parse(strCode.Substring(nPos, nEnd - nPos), System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (strCode.Contains("8'h"))
                    {
                        if (strCode.Length < (strCode.IndexOf("8'h") + "8'h".Length + 1)) continue;

                        // Each value line without a fresh ADDRESS goes to the next address. With
                        // ADDRESS 12'h0F0 and three value lines in bank 0x8000, they map to
                        // 0x80F0, 0x80F1 and 0x80F2.
                        if (bAddOffset)
                            bAddOffset = false;
                        else
                            uiAddr++;

                        // The increment happens before the skip checks, so removed registers still
                        // advance the address for the lines after them.
                        UInt16 usAddr = (UInt16)(uiBank + uiAddr);

                        // Addresses in 0x5000–0x5FFF and those in EJ899.Skip_RegList are not
                        // recorded; they only appear in the Remove list of the .pro notice.
                        if ((usAddr & 0xF000) == 0x5000)
                        {
                            strRegRemove += string.Format("{0:X4} ", usAddr);
                            continue;
                        }
                        if (Array.IndexOf<UInt16>(EJ899.Skip_RegList, usAddr) != -1)
                        {
                            strRegRemove += string.Format("{0:X4} ", usAddr);
                            continue;
                        }

                        nEnd = strCode.Length;
                        if (strCode.IndexOf("#") != -1) nEnd = strCode.IndexOf("#");

                        nPos = strCode.IndexOf("8'h") + "8'h".Length;
                        // The value is the text after 8'h up to a '#' comment; only its first
                        // space-separated token is kept.
                        strRegVal = strCode.Substring(nPos, nEnd - nPos).Trim();

                        if (strRegVal.Split(new char[] { ' ' }).Length > 1)
                        {
                            strRegVal = strRegVal.Split(new char[] { ' ' })[0];
                        }

                        bValue = byte.Parse(strRegVal, System.Globalization.NumberStyles.HexNumber);
                        // Records use the full-byte profile form, for example R_80F0=12, which
                        // ZoneUpdate reads with bits 7..0.
                        strRegRecord += String.Format("R_{0:X4}={1:X2}", uiBank + uiAddr, bValue) + Environment.NewLine;
                    }
                }

                sfPro.WriteLine("//=================================================================================================");
                sfPro.WriteLine(String.Format("// Valid Expression -"));
                sfPro.WriteLine(String.Format("//   ex: R_80FA=A6"));
                sfPro.WriteLine(String.Format("//   ex: R_80FA[7]=01"));
                sfPro.WriteLine(String.Format("//   ex: R_80FA[2:1]=03"));
                sfPro.WriteLine("//=================================================================================================");
                // The NormalUpdate section is written first but is applied after Normal, because
                // ZoneUpdate scans the whole file for each section.
                sfPro.WriteLine(SectionType.NormalUpdate.ToDescription());
                sfPro.WriteLine("R_80F4=FF");
                sfPro.WriteLine("R_80F5=FF");
                sfPro.WriteLine("R_80F6=FF");
                sfPro.WriteLine("R_80F7=FF");
                sfPro.WriteLine("R_80F8=FF");
                sfPro.WriteLine("R_80F9=FF");
                sfPro.WriteLine("");
                sfPro.WriteLine("");

                sfPro.WriteLine("//=================================================================================================");
                sfPro.WriteLine(String.Format("// Notice !!! -"));
                sfPro.WriteLine(String.Format("//   Convert from {0}", Path.GetFileName(strFileName)));
                sfPro.WriteLine(String.Format("//   Remove: {0}", strRegRemove));
                sfPro.WriteLine("//=================================================================================================");

                // Kernel Normal lines come before the extracted records, so for the same address
                // the record's edit is applied later.
                sfPro.WriteLine(SectionType.Normal.ToDescription());
                sfPro.Write(strNormal);
                sfPro.WriteLine(strRegRecord);
                sfPro.WriteLine("");
                sfPro.WriteLine(SectionType.PreLoad.ToDescription());
                sfPro.WriteLine(strLoad);
                sfPro.WriteLine(SectionType.PostLoad.ToDescription());
                sfPro.WriteLine(strPostLoad);

                sfPro.Close();
                sfSrc.Close();
                sfKnl.Close();
                CaUtil.ShowMsgBox_Ok("Convert OK.");
                return true;
            }
            catch(Exception exp)
            {
                log.Error(exp);
                CaUtil.ShowMsgBox_Failed(exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Get Register Default Value from Binary Image(if exist)
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public static bool GetRegister(string strFileName)
        {
            // Decodes a binary image into a running map of register values and writes it, plus the
            // default map, to a .txt next to the image. Errors are logged and shown in a message
            // box, and false is returned.
            try
            {
                string strOutTxt = Path.ChangeExtension(strFileName, ".txt");
                sfNote = new StreamWriter(strOutTxt, false);
                sfNote.WriteLine("Parse {0}", strOutTxt);
                sfNote.WriteLine();

                StreamReader sfProfile = File.OpenText(EJ899.HwSetting_Kernel);

                byte[] bHwSetting = null;
                // The whole image is read into memory; indices past its end during decoding raise
                // an exception handled below.
                Stream sfBin = File.Open(strFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                bHwSetting = new byte[sfBin.Length];
                sfBin.Read(bHwSetting, 0, bHwSetting.Length);
                sfBin.Close();

                byte cmd = 0;
                int cntSkip = 0;
                int idx = 0;
                uint uiAddr = 0, uiAddrH = 0;
                int idx_base = 0;

                // The image must start with EJ899.Hw_Signature; otherwise decoding stops with an
                // exception.
                for (int i = 0; i < EJ899.Hw_Signature.Length; i++)
                {
                    if (EJ899.Hw_Signature[i] != bHwSetting[idx++]) throw new Exception("Find HwSetting_Signature failed");
                }
                // idx is the signature length here, so this reads the header byte written by
                // GenHwImage and adds one to reach the body start.
                idx = (int)bHwSetting[idx + 1] + 1;

                List<RegItem> regOpList = new List<RegItem>();

                for (int i = idx; i < bHwSetting.Length; i++)
                {
                    // The low nibble of a group's first byte selects its meaning; 0xC marks a bank
                    // byte, the same form GenHwImg_AddGroup_Start writes.
                    cmd = (byte)(bHwSetting[i] & 0xF);
                    cntSkip = 0;
                    sfNote.WriteLine("Offset [{0:X4}-{1:X2}]", i, bHwSetting[i]);

                    // 0xFF is the padding byte after the body, so decoding ends there; a low
                    // nibble of 0xD also ends it.
                    if ((bHwSetting[i] == 0xFF) || (cmd == 0x0D))
                    {
                        sfNote.WriteLine("0xFF or 0x0D: ?");
                        break;
                    }

                    if ((cmd == 0x0A) || (cmd == 0x0B) || (cmd == 0x0E))
                    {
                        sfNote.WriteLine("0x0A or 0x0B or 0x0E: command");
                    }
                    else if (cmd == 0x0C)
                    {
                        // After a bank byte, the address is rebuilt from three bytes. For example,
                        // 8C 02 0F gives bank 0x8000, bits 11..4 = 0x0F and low nibble 0, so
                        // 0x80F0; count = 2+1 = 3.
                        uiAddr = ((uint)(bHwSetting[i] & 0xF0) << 8) | ((uint)bHwSetting[i + 2] << 4) | ((uint)(bHwSetting[i + 1] & 0xF0) >> 4);
                        // The bank is remembered so later groups without a bank byte reuse it.
                        uiAddrH = uiAddr & 0xF000;
                        idx_base = (bHwSetting[i + 1] & 0x0F) + 1;
                        cntSkip = 3;

                        for (int j = 0; j < idx_base; j++)
                        {
                            GetReg_AddRegister(regOpList, bHwSetting, (uint)(uiAddr + j), bHwSetting[i + 3 + j]);
                            sfNote.WriteLine("               [{0:X4}-{1:X2}]", (uint)(uiAddr + j), bHwSetting[i + 3 + j]);
                        }
                    }
                    else
                    {
                        // A group without a bank byte takes the bank from the last bank byte and
                        // its count from the low nibble of its own first byte, so counts of 11 to
                        // 15 (nibbles B–E) cannot appear in this form.
                        uiAddr = uiAddrH;
                        uiAddr |= ((uint)bHwSetting[i + 1] << 4) | ((uint)(bHwSetting[i] & 0xF0) >> 4);
                        idx_base = (bHwSetting[i] & 0x0F) + 1;
                        cntSkip = 2;

                        for (int j = 0; j < idx_base; j++)
                        {
                            GetReg_AddRegister(regOpList, bHwSetting, (uint)(uiAddr + j), bHwSetting[i + 2 + j]);
                            sfNote.WriteLine("               [{0:X4}-{1:X2}]", (uint)(uiAddr + j), bHwSetting[i + 2 + j]);
                        }
                    }
                    // Together with the loop's i++, this moves past the header bytes and all
                    // values of the group: three plus count after a bank byte, or two plus count
                    // otherwise.
                    i += cntSkip + idx_base - 1;
                }

                sfNote.WriteLine("");
                // The list is sorted because GenHwImg_RegMap expects ascending addresses.
                regOpList.Sort((RegItem r1, RegItem r2) => { return (int)(r1.Addr - r2.Addr); });
                GenHwImg_RegMap("Hardware Setting Output Map", regOpList);

                RegDefSet regInfo = (RegDefSet)CaUtil.Import(EJ899.DefaultRegisterValue, typeof(RegDefSet));
                regInfo.RegList.Sort((RegItem r1, RegItem r2) => { return (int)(r1.Addr - r2.Addr); });
                GenHwImg_RegMap("Register Default Value", regInfo.RegList);

                sfNote.Close();
                sfNote = null;
                CaUtil.ShowMsgBox_Ok("Get Register OK.\n{0}", strOutTxt);
                return true;
            }
            catch(Exception exp)
            {
                if(sfNote != null) sfNote.Close();
                log.Error(exp);
                CaUtil.ShowMsgBox_Failed(exp.ToString());
                return false;
            }
        }


        #region < local procedure >


        /// <summary>
        /// Zone Update
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="section"></param>
        /// <param name="strList"></param>
        static void ZoneUpdate(ProfileZone zone, SectionType section, List<string> strList)
        {
            // Collects every register line of one section into the zone's first function. The
            // whole file is scanned each call, so repeated sections of the same type are all
            // gathered in file order.
            bool bStart = false;
            string strLine = "";
            string[] strCols = null;

            // Add HWCFG_FUN(s) if need
            if (zone.FunList.Count == 0)
            {
                // All entries go into FunList[0], so one function is created when the zone has
                // none.
                zone.FunList.Add(new HwCfgFun());
            }

            for (int i = 0; i < strList.Count; i++)
            {
                strLine = strList[i].Trim();
                if (strLine.Length == 0) continue;

                strCols = strLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // A line whose first token names a SectionType is a section marker; any other line
                // is data, used only while inside the wanted section.
                object ObjSection = EnumUtil.GetEnumObj(typeof(SectionType), strCols[0], false);
                if (ObjSection == null)
                {
                    // Check start flag
                    if (!bStart) continue;

                    // Check contain data
                    string strData = Regex.Replace(strLine, @"\s+", "");
                    // Spaces are removed first, so "R_80FA = A6" reads like "R_80FA=A6".
                    if (!strData.Contains("=")) continue;
                    if (strData.Length < (strData.IndexOf('=') + 3)) continue;
                    // Anything after the two characters following '=' is dropped, so trailing text
                    // after the value is ignored. A line with fewer than two characters after '='
                    // is skipped.
                    strData = strData.Substring(0, strData.IndexOf('=') + 3);
                    strData = strData.ToUpper();

                    // Parse Data String
                    HwCfgReg regCfg = new HwCfgReg();
                    // Range form: in R_80FA[2:1]=03 the address is at 2..5, the bits at 7 and 9,
                    // and the value at 12..13.
                    if (Regex.IsMatch(strData, @"^R_([0-9a-fA-F]){4}\[[0-7]{1}:[0-7]{1}\]=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        regCfg.Addr = ushort.Parse(strData.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        regCfg.BIT_S = int.Parse(strData.Substring(7, 1), System.Globalization.NumberStyles.Integer);
                        regCfg.BIT_E = int.Parse(strData.Substring(9, 1), System.Globalization.NumberStyles.Integer);
                        regCfg.Value = byte.Parse(strData.Substring(12, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (Regex.IsMatch(strData, @"^R_([0-9a-fA-F]){4}\[[0-7]{1}\]=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        // Single-bit form: R_80FA[7]=01 sets BIT_S and BIT_E both to 7, and the
                        // value is at 10..11.
                        regCfg.Addr = ushort.Parse(strData.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        regCfg.BIT_S = int.Parse(strData.Substring(7, 1), System.Globalization.NumberStyles.Integer);
                        regCfg.BIT_E = regCfg.BIT_S;
                        regCfg.Value = byte.Parse(strData.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (Regex.IsMatch(strData, @"^R_([0-9a-fA-F]){4}=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        regCfg.Addr = ushort.Parse(strData.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        // Full-byte form covers bits 7..0, value at 7..8.
                        regCfg.BIT_S = 7;
                        regCfg.BIT_E = 0;
                        regCfg.Value = byte.Parse(strData.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        continue;
                    }

                    // Bounds are ordered so BIT_S is the high bit; R_80FA[1:2] is read the same as
                    // R_80FA[2:1].
                    if (regCfg.BIT_S < regCfg.BIT_E)
                    {
                        int     tmp = regCfg.BIT_S;
                        regCfg.BIT_S = regCfg.BIT_E;
                        regCfg.BIT_E = tmp;
                    }

                    if ((regCfg.BIT_S > 7) || (regCfg.BIT_E > 7)) continue;

                    // Append to zone
                    zone.FunList[0].RegList.Add(regCfg);
                }
                else
                {
                    // Any other section marker ends collection until the wanted section starts
                    // again.
                    if (section == (SectionType)ObjSection)
                        bStart = true;
                    else
                        bStart = false;
                }
            }
        }

        /// <summary>
        /// Process Version
        /// </summary>
        /// <param name="regOp"></param>
        static void ProcessVersion_Remove(byte[] bRegVal, UInt16 usAddrVer, List<RegItem> regOp, List<RegItem> regL1, List<RegItem> regL2, List<RegItem> regL3)
        {
            // bRegVal is changed in place, so the EJ899 version arrays passed in keep the
            // profile's values for later ProcessVersion_Add calls.
            UInt16 usAddr;

            for (int i = 0; i < bRegVal.Length; i++)
            {
                usAddr = (ushort)(usAddrVer + i);

                // Every entry at a version address is removed from the sequences, so the only
                // writes there are those added by ProcessVersion_Add.
                regL1.RemoveAll(ri => ri.Addr == usAddr);
                regL2.RemoveAll(ri => ri.Addr == usAddr);
                regL3.RemoveAll(ri => ri.Addr == usAddr);

                int nLastIndex;
                // The last match is used; regOp holds at most one entry per address, as
                // GenHwImg_Zone_Process adds an entry only when Find fails.
                nLastIndex = regOp.FindLastIndex(ri => ri.Addr == usAddr);    // 2020/03/26 update
                if (nLastIndex != -1) bRegVal[i] = regOp[nLastIndex].Value;
            }
        }

        /// <summary>
        /// Puts one entry per version byte at the front of regL, keeping the bytes in ascending
        /// address order.
        /// </summary>
        static void ProcessVersion_Add(byte[] bRegVal, UInt16 usAddrVer, List<RegItem> regL)
        {
            for (int i = 0; i < bRegVal.Length; i++)
            {
                RegItem item = new RegItem();
                item.Addr = (UInt16)(usAddrVer + i);
                item.Value = bRegVal[i];
                regL.Insert(i, item);
            }
        }


        /// <summary>
        /// Generate Hwsetting Image - Register Map
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="regList"></param>
        static void GenHwImg_RegMap(string strTitle, List<RegItem> regList)
        {
            // Prints one 16×16 table for each 0x100 page that contains at least one listed
            // address. regList must be sorted ascending, because lv0 moves forward only on an
            // exact address match.
            int lv0, lvS, lvE;
            string strLine = "";
            sfNote.WriteLine(CaUtil.MsgTitle(strTitle));

            lv0 = lvS = lvE = 0;
            for (int i = 0x00; i < 0xFF; i++)
            {
                lvS = i << 8;
                lvE = (i + 1) << 8;
                // Once every entry is printed, no further pages are written.
                if (lv0 >= regList.Count) break;

                // A page is skipped when the next entry lies beyond it.
                if ((regList[lv0].Addr >= lvE)) continue;

                sfNote.WriteLine("      00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
                sfNote.WriteLine("---------------------------------------------------------");
                for (int j = 0; j < 16; j++)
                {
                    // Each row starts at its page address, for example "80F0:" followed by sixteen
                    // cells, each a value or "--".
                    strLine = string.Format("{0:X4}:", lvS);

                    for (int k = 0; k < 16; k++)
                    {
                        if (lv0 >= regList.Count)
                        {
                            strLine += " --";
                        }
                        else if (regList[lv0].Addr == lvS)
                        {
                            strLine += string.Format(" {0:X2}", regList[lv0].Value);
                            lv0++;
                        }
                        else
                        {
                            strLine += " --";
                        }
                        lvS++;
                    }
                    sfNote.WriteLine(strLine);
                }
                sfNote.WriteLine();
            }
            sfNote.WriteLine();
        }


        /// <summary>
        /// Generate Hwsetting - Process Register Zone List
        /// </summary>
        /// <param name="regDefList">Register Default value list</param>
        /// <param name="regOpList">Register Calc value list</param>
        /// <param name="regOutList">Output register sequence</param>
        /// <param name="zone"></param>
        static void GenHwImg_Zone_Process(List<RegItem> regDefList, List<RegItem> regOpList, List<RegItem> regOutList, ProfileZone zone)
        {
            // Applies each profile line to the running value of its register in regOpList, then
            // records it in regOutList.
            List<HwCfgFun> funList = zone.FunList;

            RegItem regOp, fndReg;

            foreach (var fun in funList)
            {
                // Process functional block
                foreach (HwCfgReg regCfg in fun.RegList)
                {
                    // 1. Write the register calc value to regOpList
                    regOp = regOpList.Find(it => it.Addr == regCfg.Addr);
                    // The first time an address is seen, its running value starts from the default
                    // list. If there is none, it starts at 0 for addresses up to 0x5FFF; any other
                    // address throws and fails the whole image.
                    if (regOp == null)
                    {
                        // matched from the default value
                        fndReg = regDefList.Find(it => it.Addr == regCfg.Addr);

                        if (fndReg != null)
                        {
                            regOp = new RegItem();
                            regOp.Addr = fndReg.Addr;
                            regOp.Value = fndReg.Value;
                        }
                        else if (regCfg.Addr <= 0x5FFF)   // 2019/11/29 Update
                        {
                            regOp = new RegItem();
                            regOp.Addr = regCfg.Addr;
                            regOp.Value = 0;
                        }
                        else
                            throw new Exception(string.Format("Cann't find the register default value. Addr={0:X4}", regCfg.Addr));

                        regOpList.Add(regOp);
                    }

                    // The line's value is applied to bits BIT_S..BIT_E of the running value by
                    // CaConverter.SetBitsValue_Byte.
                    regOp.Value = CaConverter.SetBitsValue_Byte(regOp.Value, regCfg.Value, regCfg.BIT_S, regCfg.BIT_E);

                    // 2. Write to regOutList
                    if (zone.ZoneSel == ZoneType.Normal)
                    {
                        // In the Normal zone each address keeps only one output entry, holding its
                        // latest value, so repeated lines collapse into one write.
                        regOutList.RemoveAll(it => it.Addr == regOp.Addr);
                        regOutList.Add((RegItem)regOp.Clone());
                    }
                    else    // PreLoad and PostLoad don't need merge.
                    {
                        // Preload and postload record a separate entry for every line, so the same
                        // register can be written several times in profile order.
                        regOutList.Add((RegItem)regOp.Clone());
                    }
                }
            }
        }


        /// <summary>
        /// Generate Hwsetting - RegSeq output to sfNote
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="regOutList"></param>
        static void GenHwImg_Zone_RegSeq(ZoneType zone, List<RegItem> regOutList)
        {
            // Each zone is printed under its description, in list order.
            sfNote.WriteLine(string.Format("<< {0} >>", zone.ToDescription()));
            foreach (RegItem item in regOutList)
            {
                sfNote.WriteLine(string.Format("addr={0:X4}, data={1:X2}", item.Addr, item.Value));
            }
            sfNote.WriteLine();
        }


        /// <summary>
        /// Add Repeat Group to Image
        /// </summary>
        static void GenHwImg_AddGroup_Start(RegItem reg, byte cnt)
        {
            // A bank byte is written only for the first group or when the bank (top nibble)
            // differs from the last group start.
            if (!bGenImage_Started || ((uiGenImage_Addr & 0xFF000) != (reg.Addr & 0xF000)))
            {
                bGenImage_Started = true;
                sfBin.WriteByte((byte)(((reg.Addr & 0xF000) >> 8) | 0xC));
            }

            // The second byte packs the address's low nibble and count-1. For 0x80F0 with count 3
            // it is 0x02, so the group is 8C 02 0F and then the first value when a bank byte is
            // needed.
            sfBin.WriteByte((byte)(((reg.Addr & 0xF) << 4) | (cnt - 1)));
            // This byte holds address bits 11..4; for 0x80F0, 0x80F00 >> 8 is 0x80F, whose low
            // byte is 0x0F.
            sfBin.WriteByte((byte)((reg.Addr << 4) >> 8));
            sfBin.WriteByte(reg.Value);

            uiGenImage_Addr = reg.Addr;
        }


        /// <summary>
        /// Get Following Register Continue Cnt
        /// </summary>
        /// <param name="regList"></param>
        /// <param name="idx"></param>
        /// <returns></returns>
        static int GenHwImg_Get_ContinueCount(List<RegItem> regList, int idx)
        {
            // Counts how many entries from idx have addresses rising by exactly one; for 0x8000,
            // 0x8001, 0x8002, 0x8005 starting at 0 it returns 3.
            int cnt = 1;            // Count 1st register
            uint nStart = regList[idx].Addr;

            idx++;
            nStart++;

            while (idx < regList.Count)
            {
                // The first gap in addresses ends the run; list order matters, not address order.
                if (regList[idx++].Addr != nStart) return cnt;

                cnt++;
                nStart++;
            }
            return cnt;
        }


        /// <summary>
        /// Process Hwsetting Zone
        /// </summary>
        /// <param name="regList"></param>
        static void GenHwImg_Process_Zone(List<RegItem> regList)
        {
            // Splits the list into runs of consecutive addresses and writes each run as one group:
            // a group start with its first value, then the rest of the values.
            int nContinue = 0;
            byte[] bReserve = new byte[regList.Count * 4];

            int idx = 0;

            while (idx < regList.Count)
            {
                nContinue = GenHwImg_Get_ContinueCount(regList, idx);

                // A run of 16 or more is capped at 16, the most the 4-bit count can hold, unless
                // it starts at low nibble F, where it is cut to 10. Runs of
                // 11..15 are cut to 10, so e.g. 13 consecutive registers become a group of 10
                // followed by a group of 3.
                if ((nContinue >= 16) && ((regList[idx].Addr & 0xF) != 0xF))
                { nContinue = 16; }
                else if (nContinue > 10)
                { nContinue = 10; }

                // With a count of 11 to 15, count-1 would be nibble B–E, which GetRegister reads
                // as a command byte. Count 16 at low nibble F would make the byte 0xFF, which
                // GetRegister reads as the end.
                GenHwImg_AddGroup_Start(regList[idx], (byte)nContinue);

                for (int i = 1; i < nContinue; i++)
                {
                    // Existed Repeat Register Write for Continue Address
                    sfBin.WriteByte(regList[idx + i].Value);
                }
                // Any entries left in a capped run are handled on the next loop pass as a new
                // group.
                idx += nContinue;
            }
        }


        /// <summary>
        /// Add Checksum Value
        /// </summary>
        /// <param name="nOffset"></param>
        static void GenHwImg_Add_CheckValue(int nOffset)
        {
            // Writes a single-value write to 0xF11B whose value is the checksum, so that register
            // receives it.
            GenHwImg_Add_Reg(0xF11B);   // Add Checksum Address

            // The XOR covers everything from the body start through the three bytes just written,
            // but not the header.
            sfBin.Seek(nOffset, SeekOrigin.Begin);
            byte[] bTmp = new byte[sfBin.Length - nOffset];
            sfBin.Read(bTmp, 0, bTmp.Length);
            // Read left the position at the end of the stream, so the XOR byte is appended right
            // after the checksum write.
            sfBin.WriteByte(Checksum.GetXor(bTmp));
        }

        /// <summary>
        /// Add Address for Fileheader 
        /// </summary>
        /// <param name="addr"></param>
        static void GenHwImg_Add_Reg(uint addr)
        {
            // This always writes a bank byte with count nibble 0. For 0xF11B the bytes are FC B0
            // 11, which GetRegister decodes back to 0xF11B with one value.
            sfBin.WriteByte((byte)(((addr & 0xF000) >> 8) | 0xC));
            sfBin.WriteByte((byte)((addr & 0xF) << 4));
            sfBin.WriteByte((byte)((addr & 0xFF0) >> 4));
        }

        private static void GetReg_AddRegister(List<RegItem> regOpList, byte[] bHwSetting, uint addr, byte bValue)
        {
            // Keeps one entry per address; a later write to the same address replaces its value,
            // matching how the image applies writes in order.
            RegItem opReg = regOpList.Find(it => it.Addr == addr);
            if (opReg == null)
            {
                RegItem regOp = new RegItem();
                regOp.Addr = addr;
                regOp.Value = bValue;
                regOpList.Add(regOp);
            }
            else
            {
                opReg.Value = bValue;
            }
        }

        #endregion
    }
}
