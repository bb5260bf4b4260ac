/*
 * Builds a hardware setting binary and a text note from a register profile. GenHwImage reads the
 * profile lines, and ZoneUpdate parses the PreLoad, Normal, NormalUpdate and PostLoad sections
 * into profile zones. GenHwImg_Zone_Process then folds the zones, in that order, into a running
 * per-address register map while building one output list per zone. Those lists are encoded group
 * by group into the .bin, then the note gets checksums, the per-zone write sequence and a 256-byte
 * page map. Output streams and encoding state live in static fields, so calls must not overlap and
 * each call resets them first.
 */
using log4net;
using System;
using System.IO;
using System.Linq;
using DrateTo.Util;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DrateTo.FunHwSetting
{
    public static class EJ732_GenHw
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true on success. On any exception it records the message in ErrCode, logs it,
        /// closes whichever stream is open and returns false; a .bin already created stays on disk.
        /// The .bin path is strOutFile with its extension replaced by .bin.
        /// </summary>
        public static bool GenHwImage(string strProfile, string strOutFile)
        {
            try
            {
                // Static state from an earlier call would otherwise carry over; a leftover started
                // flag and last address could suppress the first prefix byte of the new image.
                sfBin = null;
                sfNote = null;
                bGenImage_Started = false;
                uiGenImage_Addr = UInt32.MaxValue;

                FileInfo nfBin = new FileInfo(strOutFile);

                string strHwBin = Path.ChangeExtension(strOutFile, ".bin");
                string strNote = Path.ChangeExtension(strProfile, ".txt");
                // A .txt profile would be overwritten by its own note, so its note gets a second .txt.
                if (String.Compare(strNote, strProfile, true) == 0) strNote += ".txt";

                List<RegItem> regFinalList = new List<RegItem>();
                List<RegItem> regNormalList = new List<RegItem>();
                List<RegItem> regPreLoadList = new List<RegItem>();
                List<RegItem> regPostLoadList = new List<RegItem>();

                List<string> strInList = File.ReadAllLines(strProfile).ToList();
                HwSettingProfile profile = new HwSettingProfile();
                profile.Initial();
                // Normal and NormalUpdate both land in the Normal zone, with Normal lines added
                // first. A NormalUpdate line for the same bits is therefore merged later and wins.
                ZoneUpdate(profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal), SectionType.Normal, strInList);
                ZoneUpdate(profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal), SectionType.NormalUpdate, strInList);
                ZoneUpdate(profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.PreLoad), SectionType.PreLoad, strInList);
                ZoneUpdate(profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.PostLoad), SectionType.PostLoad, strInList);

                // All three calls share regFinalList, so it ends with each address's value after
                // the PreLoad, then Normal, then PostLoad merges. Each zone's own list records
                // what that zone writes.
                GenHwImg_Zone_Process(regFinalList, regPreLoadList, profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.PreLoad));
                GenHwImg_Zone_Process(regFinalList, regNormalList, profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.Normal));
                GenHwImg_Zone_Process(regFinalList, regPostLoadList, profile.ZoneSet.Find(it => it.ZoneSel == ZoneType.PostLoad));

                // Sorting the Normal list brings consecutive addresses together for grouping,
                // while PreLoad and PostLoad keep profile order. regFinalList is sorted because
                // GenHwImg_RegMap needs ascending order. Addresses come from four hex digits, so
                // the int cast of the difference keeps the right sign.
                regNormalList.Sort((r1, r2) => (int)(r1.Addr - r2.Addr));
                regFinalList.Sort((r1, r2) => (int)(r1.Addr - r2.Addr));

                // regFinalList is local and not passed here. Any change this call makes to
                // regNormalList reaches the .bin and the output sequence, but not the output map
                // or the version bytes.
                if (EJ732_GenImg.Opts_JysEQ) IspImgUtil.Add_JYS_EQ(EJ732_GenImg.strFileName_JysEQ, 0x87C7, regNormalList);

                sfBin = System.IO.File.Open(strHwBin, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                GenHwImg_Process_Zone(regPreLoadList);
                GenHwImg_Process_Zone(regNormalList);
                GenHwImg_Process_Zone(regPostLoadList);
                // Closing record for 0xF023 (EJ732.RegAdr_WDG_RSTCNT_VALUE): prefix 0xFC, then
                // 0x30 (low digit 3, count nibble 0 meaning one value), then 0x02, followed by the
                // value 0 written on the next line.
                GenHwImg_Add_Reg(0xF023);
                sfBin.WriteByte(0);
                sfBin.Close();
                sfBin = null;

                // Fills the shared EJ732.RegVal_VER_ODM with the final values at 0x90F4–0x90F7,
                // using 0 for any address the profile never set.
                GenHwImg_GetRegSet(regFinalList, EJ732.RegAdr_VER_ODM, EJ732.RegVal_VER_ODM.Length, ref EJ732.RegVal_VER_ODM);

                sfNote = new StreamWriter(strNote, false);
                sfNote.WriteLine(CaUtil.MsgTitle("Checksum / CRC of Hardware Setting"));
                // The .bin is already closed here, so the checksums cover the whole image,
                // including the trailing 0xF023 record.
                Checksum.GenerateCrc(strHwBin, false);
                sfNote.WriteLine("8 bits: {0:X2}/{1:X2}", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
                sfNote.WriteLine("CRC-16(ARC): {0:X4}", Checksum.CRC_16_ARC);
                sfNote.WriteLine("CRC-16(MODBUS): {0:X4}", Checksum.CRC_16_MODBUS);
                sfNote.WriteLine("CRC-32: {0:X8}", Checksum.CRC_32);
                sfNote.WriteLine(Environment.NewLine);

                sfNote.WriteLine(CaUtil.MsgTitle("Hardware Setting Output Sequence"));
                GenHwImg_Zone_RegSeq(ZoneType.PreLoad, regPreLoadList);
                GenHwImg_Zone_RegSeq(ZoneType.Normal, regNormalList);
                GenHwImg_Zone_RegSeq(ZoneType.PostLoad, regPostLoadList);
                sfNote.WriteLine();

                GenHwImg_RegMap("Hardware Setting Output Map", regFinalList);
                sfNote.Close();
                sfNote = null;
                return true;
            }
            catch (Exception ex)
            {
                ErrCode.SetError(ex.Message);
                log.Error(ex);
                if (sfBin != null) sfBin.Close();
                if (sfNote != null) sfNote.Close();
                return false;
            }
        }

        /// <summary>
        /// Collects register writes only from lines that follow a header naming the wanted section,
        /// and stops at the next header for any other section. A matching header that appears again
        /// reopens collection. All writes go into FunList[0], which is created when the zone has no
        /// functions.
        /// </summary>
        private static void ZoneUpdate(ProfileZone zone, SectionType section, List<string> strList)
        {
            bool bZoneMatch = false;
            string sectionline = "";
            string[] secStrItem = null;

            if (zone.FunList.Count == 0)
            {
                zone.FunList.Add(new HwCfgFun());
            }

            for (int i = 0; i < strList.Count; i++)
            {
                sectionline = strList[i].Trim();
                if (sectionline.Length == 0) continue;
                secStrItem = sectionline.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // A line counts as a header when its first space-separated token converts to a
                // SectionType; any other line may be a register line.
                object objSecMatch = EnumUtil.GetEnumObj(typeof(SectionType), secStrItem[0], false);
                if (objSecMatch == null)
                {
                    if (!bZoneMatch) continue;
                    // Whitespace is removed and the text is cut two characters past '=', so
                    // trailing text is ignored: "R_9350 [3:1] = 05 ;x" becomes "R_9350[3:1]=05".
                    // Lines with fewer than two characters after '=' are skipped.
                    string strItem = Regex.Replace(sectionline, @"\s+", "");
                    if (!strItem.Contains("=")) continue;
                    if (strItem.Length < (strItem.IndexOf('=') + 3)) continue;
                    strItem = strItem.Substring(0, strItem.IndexOf('=') + 3);
                    strItem = strItem.ToUpper();
                    HwCfgReg reg = new HwCfgReg();
                    // Three forms are accepted, each with fixed Substring positions.
                    // R_AAAA[h:l]=VV has bits at 7 and 9 and the value at 12. R_AAAA[b]=VV sets
                    // one bit, with the value at 10. R_AAAA=VV sets the whole byte, bits 7..0,
                    // with the value at 7. Anything else is dropped without error.
                    if (Regex.IsMatch(strItem, @"^R_([0-9a-fA-F]){4}\[[0-7]{1}:[0-7]{1}\]=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        reg.Addr = UInt16.Parse(strItem.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        reg.BIT_S = Int32.Parse(strItem.Substring(7, 1), System.Globalization.NumberStyles.Integer);
                        reg.BIT_E = Int32.Parse(strItem.Substring(9, 1), System.Globalization.NumberStyles.Integer);
                        reg.Value = Byte.Parse(strItem.Substring(12, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (Regex.IsMatch(strItem, @"^R_([0-9a-fA-F]){4}\[[0-7]{1}\]=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        reg.Addr = UInt16.Parse(strItem.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        reg.BIT_S = Int32.Parse(strItem.Substring(7, 1), System.Globalization.NumberStyles.Integer);
                        reg.BIT_E = reg.BIT_S;
                        reg.Value = Byte.Parse(strItem.Substring(10, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else if (Regex.IsMatch(strItem, @"^R_([0-9a-fA-F]){4}=([0-9a-fA-F]){2}$", RegexOptions.IgnoreCase))
                    {
                        reg.Addr = UInt16.Parse(strItem.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                        reg.BIT_S = 7;
                        reg.BIT_E = 0;
                        reg.Value = Byte.Parse(strItem.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        continue;
                    }

                    // Normalises bit order so BIT_S is the high bit; [1:3] becomes BIT_S 3 and
                    // BIT_E 1.
                    if (reg.BIT_S < reg.BIT_E)
                    {
                        int temp = reg.BIT_S;
                        reg.BIT_S = reg.BIT_E;
                        reg.BIT_E = temp;
                    }
                    if ((reg.BIT_S >= 0 && reg.BIT_S <= 7) && (reg.BIT_E >= 0 && reg.BIT_E <= 7))
                    {
                        zone.FunList[0].RegList.Add(reg);
                    }
                    continue;
                }
                else
                {
                    if (section == (SectionType)objSecMatch)
                    {
                        bZoneMatch = true;
                    }
                    else
                    {
                        bZoneMatch = false;
                    }
                }
            }
        }

        /// <summary>
        /// Prints each 256-byte page that holds an entry as 16 rows of 16, with "--" for addresses
        /// not in the list. One index advances only on an exact address match, so the list must be
        /// ascending with one entry per address, as regFinalList is. Pages 0x00–0xFE are covered;
        /// entries 0x9350 and 0x9351 print only page 0x9300.
        /// </summary>
        private static void GenHwImg_RegMap(string strTitle, List<RegItem> regList)
        {
            int i = 0;
            int iAddr = 0;
            int iMaxAddr = 0;
            string strDataLine = "";

            sfNote.WriteLine(CaUtil.MsgTitle(strTitle));
            for (int iCnt = 0; iCnt < 255; iCnt++)
            {
                iAddr = (iCnt << 8);
                iMaxAddr = ((iCnt + 1) << 8);
                if (i >= regList.Count)
                {
                    break;
                }
                if ((long)regList[i].Addr >= iMaxAddr)
                {
                    continue;
                }
                sfNote.WriteLine("      00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
                sfNote.WriteLine("---------------------------------------------------------");
                for (int j = 0; j < 16; j++)
                {
                    strDataLine = string.Format("{0:X4}:", iAddr);
                    for (int k = 0; k < 16; k++)
                    {
                        if (i >= regList.Count)
                        {
                            strDataLine += " --";
                        }
                        else if ((long)regList[i].Addr == iAddr)
                        {
                            strDataLine += string.Format(" {0:X2}", regList[i].Value);
                            i++;
                        }
                        else
                        {
                            strDataLine += " --";
                        }
                        iAddr++;
                    }
                    sfNote.WriteLine(strDataLine);
                }
                sfNote.WriteLine();
            }
            sfNote.WriteLine();
        }

        /// <summary>
        /// Finds or creates each configured register in regOpList, where new registers start at 0,
        /// and merges the bit field in with CaConverter.SetBitsValue_Byte. Normal output keeps one
        /// entry per address, replaced by a clone of the latest value. PreLoad and PostLoad append
        /// a clone every time, so two lines for 0x9350 yield two writes there.
        /// </summary>
        private static void GenHwImg_Zone_Process(List<RegItem> regOpList, List<RegItem> regOutList, ProfileZone zone)
        {
            RegItem regOp;
            foreach (HwCfgFun func in zone.FunList)
            {
                foreach (HwCfgReg regCfg in func.RegList)
                {
                    regOp = regOpList.Find(it => it.Addr == regCfg.Addr);
                    if (regOp == null)
                    {
                        regOp = new RegItem()
                        {
                            Addr = regCfg.Addr,
                            Value = 0,
                        };
                        regOpList.Add(regOp);
                    }
                    regOp.Value = CaConverter.SetBitsValue_Byte(regOp.Value, regCfg.Value, regCfg.BIT_S, regCfg.BIT_E);
                    if (zone.ZoneSel == ZoneType.Normal)
                    {
                        regOutList.RemoveAll(it => it.Addr == regOp.Addr);
                        regOutList.Add(regOp.Clone() as RegItem);
                    }
                    else
                    {
                        regOutList.Add(regOp.Clone() as RegItem);
                    }
                }
            }
        }

        private static void GenHwImg_Zone_RegSeq(ZoneType zone, List<RegItem> regOutList)
        {
            sfNote.WriteLine(string.Format("<< {0} >>", zone.ToDescription()));
            foreach (RegItem reg in regOutList)
            {
                sfNote.WriteLine(string.Format("addr={0:X4}, data={1:X2}", reg.Addr, reg.Value));
            }
            sfNote.WriteLine();
        }

        /// <summary>
        /// A prefix byte (top address digit, then 0x0C: 0x9350 → 0x9C) is written only for the
        /// first group or when that top digit changes. Next come (low digit &lt;&lt; 4) | (count −
        /// 1) and the middle two digits: 0x9350 with three registers gives 0x02, 0x35. Addresses
        /// fit in 16 bits, so the 0xFF000 mask compares only the top digit.
        /// </summary>
        private static void GenHwImg_AddGroup_Start(RegItem reg, byte cnt)
        {
            if (bGenImage_Started == false || ((uiGenImage_Addr & 0xFF000) != (reg.Addr & 0xF000)))
            {
                bGenImage_Started = true;
                sfBin.WriteByte((byte)(((reg.Addr & 0xF000) >> 8) | 0x0C));
            }
            sfBin.WriteByte((byte)(((reg.Addr & 0x0F) << 4) | (byte)(cnt - 1)));
            sfBin.WriteByte((byte)((reg.Addr & 0x0FF0) >> 4));
            sfBin.WriteByte(reg.Value);
            uiGenImage_Addr = reg.Addr;
        }

        /// <summary>
        /// Counts the entries from idx onward whose addresses rise by one each step, with a minimum
        /// of 1. For example, 0x9000, 0x9001, 0x9002, 0x9005 gives 3.
        /// </summary>
        private static int GenHwImg_Get_ContinueCount(List<RegItem> regList, int idx)
        {
            int iCnt = 1;
            uint addr = regList[idx].Addr;
            idx++;
            addr++;
            while (idx < regList.Count)
            {
                if (regList[idx++].Addr == addr)
                {
                    iCnt++;
                    addr++;
                    continue;
                }
                break;
            }
            return iCnt;
        }

        /// <summary>
        /// A run of 12 becomes groups of 10 and 2, and a run of 20 becomes 16 and 4, because i
        /// skips past the values already written. The prefix state carries across zones, so a zone
        /// whose first group shares the previous top digit gets no prefix byte.
        /// </summary>
        private static void GenHwImg_Process_Zone(List<RegItem> regList)
        {
            int cnt = 0;
            byte[] bValPD1 = new byte[regList.Count * 4];
            for (int i = 0; i < regList.Count; i++)
            {
                cnt = GenHwImg_Get_ContinueCount(regList, i);
                if (cnt >= EJ732.RegGroup_Max_F)
                {
                    cnt = EJ732.RegGroup_Max_F;
                }
                else if (cnt > EJ732.RegGroup_Max_9)
                {
                    cnt = EJ732.RegGroup_Max_9;
                }
                GenHwImg_AddGroup_Start(regList[i], (byte)cnt);
                for (int j = 1; j < cnt; j++)
                {
                    sfBin.WriteByte(regList[i + j].Value);
                }
                i += (cnt - 1);
            }
        }

        /// <summary>
        /// Always writes the prefix byte, uses a count nibble of 0, writes no value and leaves the
        /// prefix state unchanged; the caller writes the value byte.
        /// </summary>
        private static void GenHwImg_Add_Reg(uint addr)
        {
            sfBin.WriteByte((byte)(((addr & 0xF000) >> 8) | 0x0C));
            sfBin.WriteByte((byte)((addr & 0x0F) << 4));
            sfBin.WriteByte((byte)((addr & 0x0FF0) >> 4));
        }

        /// <summary>
        /// Copies cnt values starting at addr into bData, using 0 where the list has no entry;
        /// bData must hold at least cnt bytes.
        /// </summary>
        private static void GenHwImg_GetRegSet(List<RegItem> regOpList, uint addr, int cnt, ref byte[] bData)
        {
            for (int i = 0; i < cnt; i++)
            {
                bData[i] = GenHwImg_GetRegVal(regOpList, (uint)((long)addr + i));
            }
        }

        /// <summary>
        /// Linear search for the first entry at addr. It returns 0 when there is none, so an unset
        /// register and a register set to 0 read the same.
        /// </summary>
        public static byte GenHwImg_GetRegVal(List<RegItem> regOpList, uint addr)
        {
            foreach (RegItem regOp in regOpList)
            {
                if (regOp.Addr == addr)
                {
                    return regOp.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Shared by GenHwImage and the writing helpers. sfBin and sfNote are the open outputs, and
        /// bGenImage_Started and uiGenImage_Addr tell GenHwImg_AddGroup_Start when a prefix byte is
        /// due.
        /// </summary>
        private static Stream sfBin;
        private static StreamWriter sfNote;
        private static bool bGenImage_Started = false;
        private static uint uiGenImage_Addr = UInt32.MaxValue;
    }
}
