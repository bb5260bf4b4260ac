/*
 * Builds a binary image from an XML DataBlock description: a 4096-byte header built from the USB
 * descriptor configuration, 8192 bytes of 0xFF, then a tag table and the data entries it points
 * at. GenDataBlock drives the whole run; it opens the shared stream sfBinOut, and every DB_ helper
 * writes at that stream's current position, so the helpers must run in the order shown. Descriptor
 * and code-variable entries are rebuilt on each run: old ones are removed, then new ones are added
 * from descriptor files and TagType values, and each entry gets its address and length as its data
 * is written. The table is reserved with zeros first and filled in at 0x3000 at the end. The
 * updated DataBlock is then written back over the input XML. The DB_ path fields are static, are
 * set at the start of each run and are read by the helpers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public static partial class ALRATRO_GenImg
    {
        /// <summary>
        /// Folder of the DataBlock XML, ending in a separator; the base for the config file and the
        /// descriptor file lookup.
        /// </summary>
        private static string DB_RootPath;
        /// <summary>
        /// The XML folder joined with the XML's MiscPath; the base for raw and hex entry paths.
        /// </summary>
        private static string DB_MiscPath;
        /// <summary>
        /// Folder of the configuration file; descriptor entry file names are joined to it.
        /// </summary>
        private static string DB_ConfigPath;
        /// <summary>
        /// Full path of the configuration file, passed to DescGen and DescUtil.
        /// </summary>
        private static string DB_ConfigFile;

        ///////////////////////////////////////////////////////////////////////////////
        // Generate DataBlock
        ///////////////////////////////////////////////////////////////////////////////
        public static void GenDataBlock(string strDataBlockFile, string strOutFile)
        {
            try
            {
                if (CaUtil.Console_Mode)
                {
                    CaUtil.StdOut_Title("Generate DataBlock");
                }

                DataBlock dataBlock = null;
                // The output is created or truncated before the XML is read, so a failure later
                // still leaves a file behind.
                sfBinOut = File.Open(strOutFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                // A relative XML path is made absolute against the working directory, so the
                // GetDirectoryName calls below give a real folder.
                if (!Path.IsPathRooted(strDataBlockFile))
                    strDataBlockFile = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + strDataBlockFile;
                using (XmlReader reader = XmlReader.Create(strDataBlockFile))
                {
                    XmlSerializer xSerializer = new XmlSerializer(typeof(DataBlock));
                    // An XML that does not match DataBlock throws here, and the catch below logs
                    // and rethrows the exception.
                    dataBlock = (DataBlock)xSerializer.Deserialize(reader);
                    reader.Close();
                }

                // Relative paths in the XML resolve against the XML file's own folder, not the
                // working directory.
                DB_RootPath = Path.GetDirectoryName(strDataBlockFile) + Path.DirectorySeparatorChar;
                // For an XML in folder R with MiscPath "misc", this gives R\misc\.
                DB_MiscPath = Path.GetDirectoryName(strDataBlockFile) + Path.DirectorySeparatorChar + dataBlock.MiscPath + Path.DirectorySeparatorChar;
                // With ConfigFile "cfg\x.xml" this gives R\cfg\, the folder where descriptor
                // entries are read.
                DB_ConfigPath = Path.GetDirectoryName(strDataBlockFile) + Path.DirectorySeparatorChar + Path.GetDirectoryName(dataBlock.ConfigFile) + Path.DirectorySeparatorChar;
                DB_ConfigFile = DB_RootPath + dataBlock.ConfigFile;

                // The resolved paths are logged before any of them is opened.
                log.Info("------------------------------------------------------------------------- GenDataBlock");
                log.Info("DataBlockFile: " + strDataBlockFile);
                log.Info("DB_RootPath: " + DB_RootPath);
                log.Info("DB_MiscPath: " + DB_MiscPath);
                log.Info("DB_ConfigPath: " + DB_ConfigPath);
                log.Info("DB_ConfigFile: " + DB_ConfigFile);

                // Header
                DB_Process_Configuration(dataBlock);              

                // Memory
                for (int i = 0; i < 8192; i++)
                    sfBinOut.WriteByte(0xFF);

                // Configuration Block Process
                DescGen.GenDescCode(DB_ConfigFile);
                // This runs after DescGen.GenDescCode because it looks up the descriptor files by
                // name. It and the next call add entries, and the count loop below relies on them
                // already being in the list.
                DB_Update_DescriptorPath(ref dataBlock);
                // New entries are appended, so the table order is the XML's remaining entries,
                // then descriptor entries, then code-variable entries.
                DB_Create_TAG_CODE(ref dataBlock);

                // DataBlock
                for (int i = 0; i < 4; i++) sfBinOut.WriteByte(0);

                // Count is taken after the desc and code var entries are added, so the reserved
                // size matches the table written later.
                for (int idx = 0; idx < dataBlock.DataSet.Count; idx++)
                {
                    // Twelve zero bytes per entry reserve the tag, address and length words that
                    // are overwritten at the end.
                    for (int i = 0; i < 12; i++) sfBinOut.WriteByte(0);
                }
                // Data for the first entry starts after this padding, at whatever length the
                // stream has then.
                GenImg_SeparatePadding();

                // DataBlock - GenData 
                foreach (DataInfo dataInfo in dataBlock.DataSet)
                {
                    // The address is the absolute file offset of the entry's data. Taking it from
                    // the stream length is correct because every write in this pass appends at the
                    // end.
                    dataInfo.addr = (uint)sfBinOut.Length;
                    // A type that matches none of these cases writes nothing and gets a length of
                    // zero.
                    switch (dataInfo.type)
                    {
                        case DataType.Desc:
                            // The path holds only a file name, set by DB_Update_DescriptorPath, so
                            // it is joined directly to the config folder.
                            DB_DataType_GenData_Desc(DB_ConfigPath + dataInfo.path);
                            break;

                        case DataType.RawFile:
                            // Raw and hex paths are resolved with the misc folder as the base.
                            DB_DataType_GenData_Raw(CaUtil.GetFullPathWithSubDir(DB_MiscPath, dataInfo.path));
                            break;

                        case DataType.HexFile:
                            DB_DataType_GenData_Hex(CaUtil.GetFullPathWithSubDir(DB_MiscPath, dataInfo.path));
                            break;

                        case DataType.CodeVar:
                            // Code-variable entries have no path; their bytes come from DescGen
                            // data.
                            DB_DataType_GenData_CodeVars(dataInfo);
                            break;
                    }

                    // Length excludes the padding that follows.
                    dataInfo.len = (uint)sfBinOut.Length - dataInfo.addr;
                    GenImg_SeparatePadding();
                }

                // DataBlock-TagInfo process
                sfBinOut.Seek(0x3000, SeekOrigin.Begin);
                // The header fills 4096 bytes and the 0xFF area fills 8192, so 0x3000 (12288) is
                // where the four zero bytes that hold the entry count were reserved.
                sfBinOut.Write(BitConverter.GetBytes(dataBlock.DataSet.Count), 0, 4);
                foreach (DataInfo dataInfo in dataBlock.DataSet)
                {
                    if (dataInfo.type == DataType.Desc || dataInfo.type == DataType.CodeVar)
                    {
                        // Generated entries store the enum value; raw and hex entries store the
                        // tagV value from the XML.
                        sfBinOut.Write(BitConverter.GetBytes((uint)dataInfo.tag), 0, 4);
                    }
                    else
                        sfBinOut.Write(BitConverter.GetBytes(dataInfo.tagV), 0, 4);
                    // Each entry is 12 bytes (tag, address, length), matching the zeros reserved
                    // earlier in the same order.
                    sfBinOut.Write(BitConverter.GetBytes(dataInfo.addr), 0, 4);
                    sfBinOut.Write(BitConverter.GetBytes(dataInfo.len), 0, 4);
                }

                // The table overwrote bytes that were already reserved and appended nothing, so
                // this length equals the length after the data pass.
                long OutSize = sfBinOut.Length;
                sfBinOut.Close();

                // XML Save
                XmlWriterSettings xSettings = new XmlWriterSettings();
                // The XML is saved as UTF-16 with a two-space indent, whatever encoding the input
                // used.
                xSettings.Encoding = Encoding.Unicode;
                xSettings.Indent = true;
                xSettings.IndentChars = "  ";
                // Overwrites the input XML so generated entries and their addresses are saved.
                using (XmlWriter writer = XmlWriter.Create(strDataBlockFile, xSettings))
                {
                    XmlSerializer xSerializer = new XmlSerializer(dataBlock.GetType());
                    xSerializer.Serialize(writer, dataBlock);
                    writer.Close();
                }
                if (CaUtil.Console_Mode)
                {
                    CaUtil.StdOut_Content(1, "Output Size: {0} bytes", OutSize);
                }
            }
            catch (System.Exception ex)
            {
                if (CaUtil.Console_Mode)
                {
                    CaUtil.StdOut_Error("Error: {0}", ex.Message);
                }
                log.Error(ex);
                // Rethrowing with "throw ex" resets the stack trace; the output stream is not
                // closed on this path.
                throw ex;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // Configuration Block Process
        ///////////////////////////////////////////////////////////////////////////////
        private static void DB_Process_Configuration(DataBlock dataBlock)
        {
            // Counts the bytes written so the header can be padded. The fixed part is 24 bytes,
            // then 6×4 setting bytes bring it to 48, then 80 pad bytes to 128, plus 32 per encoder
            // entry. With 3 entries that gives 224, already 16-aligned; the 16 0xE2 bytes make
            // 240, and 3856 bytes of 0xFF complete the 4096.
            uint headerSize = 0;

            // Load descriptor list 
            DescUtil.SetDescPath(DB_ConfigFile);
            UsbDescList descList = DescUtil.DescList_LoadList(DB_ConfigFile);
            // First P-side descriptor and first non-P-side descriptor; either is null when no
            // entry of that side exists.
            UsbDesc descFE = GetUsbDesc(descList, true);
            UsbDesc descRE = GetUsbDesc(descList, false);

            // Header Setting
            List<UsbDesc> descListPside = GetUsbDescList(descList, true);
            List<UsbDesc> descListRside = GetUsbDescList(descList, false);
            // Byte 0 of the header; UacVer is cast, so only its low 8 bits are kept.
            sfBinOut.WriteByte((byte)descList.UacVer); headerSize++;
            // EnUVC
            sfBinOut.WriteByte((byte)((descList.UvcTransferMode) ? 1 : 0)); headerSize++;
            // Bytes 2 to 5 are zero, which keeps ddr-config at offset 6.
            sfBinOut.WriteByte(0); headerSize++;
            sfBinOut.WriteByte(0); headerSize++;
            sfBinOut.WriteByte(0); headerSize++;
            sfBinOut.WriteByte(0); headerSize++;

            // ddr-config
            sfBinOut.WriteByte(Byte.Parse(descList.DdrConfig, NumberStyles.HexNumber)); headerSize++;
            sfBinOut.WriteByte(0); headerSize++;

            // Offset 8; the cast keeps only the low byte. The 15 bytes of 0xFF that follow fill
            // offsets 9 to 23.
            sfBinOut.WriteByte((byte)descList.VideoDetectionTime); headerSize++;
            for (int i = 0; i < 15; i++) { sfBinOut.WriteByte(0xFF); headerSize++; }

            // Each setting is a hex string turned into 4 bytes in reversed order.
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.EDIDSetting), 0, 4); headerSize += 4;
            // EDID is at offset 24 and HDMI at 28. If an array is shorter than 4 bytes, Write
            // throws.
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.HDMISetting), 0, 4); headerSize += 4;

            // The four schema words occupy offsets 32 to 47, followed by the 80 pad bytes up to
            // offset 128.
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.Schema), 0, 4); headerSize += 4;
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.SchemaUSB), 0, 4); headerSize += 4;
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.SchemaAUD), 0, 4); headerSize += 4;
            sfBinOut.Write(CaConverter.HexToByteArrayR(descList.SchemaVDO), 0, 4); headerSize += 4;

            //extend padding for new format
            for (int i = 0; i < 80; i++) { sfBinOut.WriteByte(0xFF); headerSize++; }

            // Encoder entries start at offset 128. The set is loaded from the path named in the
            // descriptor list.
            EncCfgSet encCfgSet = (EncCfgSet)DescUtil.CFG_LoadConfig(typeof(EncCfgSet), descList.PathEncCfgSet);
            for (int i = 0; i < encCfgSet.DataSet.Count; i++)
            {
                // Each 16-bit field is written low byte first. Width, height and the two GOP sizes
                // fill entry bytes 0 to 7.
                sfBinOut.WriteByte(CaConverter.Lsb(encCfgSet.DataSet[i].usWidth));
                sfBinOut.WriteByte(CaConverter.Msb(encCfgSet.DataSet[i].usWidth));
                sfBinOut.WriteByte(CaConverter.Lsb(encCfgSet.DataSet[i].usHeight));
                sfBinOut.WriteByte(CaConverter.Msb(encCfgSet.DataSet[i].usHeight));
                sfBinOut.WriteByte(CaConverter.Lsb(encCfgSet.DataSet[i].GOP_Size_HEVC));
                sfBinOut.WriteByte(CaConverter.Msb(encCfgSet.DataSet[i].GOP_Size_HEVC));
                sfBinOut.WriteByte(CaConverter.Lsb(encCfgSet.DataSet[i].GOP_Size_H264));
                sfBinOut.WriteByte(CaConverter.Msb(encCfgSet.DataSet[i].GOP_Size_H264));
            
                // Entry bytes 8 to 12 hold the first set of QP values.
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_HEVC_I);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_HEVC_P);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_H264_I);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_H264_P);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_MJPEG);                

                // Entry bytes 13 to 17 hold the _U2 QP values, and bytes 18 to 31 are filled with
                // 0xFF.
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_HEVC_I_U2);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_HEVC_P_U2);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_H264_I_U2);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_H264_P_U2);
                sfBinOut.WriteByte(encCfgSet.DataSet[i].QP_MJPEG_U2);

                for (int j = 0; j < 14; j++)
                    sfBinOut.WriteByte(0xFF);

                // 8+5+5+14 = 32 bytes are written per entry.
                headerSize += 32;
            }

            // Header 16byte alignment
            while (headerSize % 16 != 0)
            {
                // With 128 fixed bytes and 32-byte entries the count is already a multiple of 16
                // here, so this loop writes nothing while the field sizes stay as they are.
                sfBinOut.WriteByte(0xFF); headerSize++;
            }

            // Descriptor Start
            for (int i = 0; i < 16; i++)
            {
                sfBinOut.WriteByte((byte)0xE2);
                // The 4096 size holds only while the count stays at or below 4096 here: 123
                // entries give 128 + 3936 + 16 = 4080, but 124 give 4112. Past 4096 no padding is
                // written and everything after the header moves.
                headerSize++;
            }

            // 4096 size alignment
            for (uint i = headerSize; i < 4096; i++)
                sfBinOut.WriteByte(0xFF);
        }

        ///////////////////////////////////////////////////////////////////////////////
        // DataBlock-Descriptor
        ///////////////////////////////////////////////////////////////////////////////
        private static void DB_Remove_Tag(ref DataBlock dataBlock, DataType dataType)
        {
            // Removes only entries whose tag is a defined TagType value.
            foreach (TagType tagType in Enum.GetValues(typeof(TagType)))
            {
                dataBlock.DataSet.RemoveAll(dataInfo => dataInfo.tag == tagType && dataInfo.type == dataType);
            }
        }

        /// <summary>
        /// Replaces the descriptor entries with one per descriptor file that exists. Tags are
        /// visited in ascending enum value, and a tag with no file gets no entry.
        /// </summary>
        private static void DB_Update_DescriptorPath(ref DataBlock dataBlock)
        {
            // remove all descr tags
            DB_Remove_Tag(ref dataBlock, DataType.Desc);

            foreach (TagType tagType in Enum.GetValues(typeof(TagType)))
            {
                // Descriptor files made by DescGen are found by the config file name plus a fixed
                // separator and the tag name.
                string strPath = DB_RootPath + dataBlock.ConfigFile + "____________________" + tagType;
                // A tag whose descriptor file is missing is skipped without an error.
                if (!File.Exists(strPath)) continue;
                  
                var newDataInfo = new DataInfo();
                newDataInfo.tag = tagType;
                newDataInfo.type = DataType.Desc;
                newDataInfo.addr = 0;
                newDataInfo.len = 0;
                // For ConfigFile "cfg\x.xml", the file checked is R\cfg\x.xml plus the separator
                // and the tag name. Only that file name is stored, and it is read back from
                // R\cfg\.
                newDataInfo.path = Path.GetFileName(strPath);
                dataBlock.DataSet.Add(newDataInfo);
            }
        }

        /// <summary>
        /// Replaces the code-variable entries with one per TagType in the code range, in ascending
        /// enum value.
        /// </summary>
        private static void DB_Create_TAG_CODE(ref DataBlock dataBlock)
        {
            // remove all code var tags
            DB_Remove_Tag(ref dataBlock, DataType.CodeVar);

            foreach (TagType tagType in Enum.GetValues(typeof(TagType)))
            {
                uint val = Convert.ToUInt32(tagType);
                // Only tags strictly between 0x30000000 and 0x30FFFFFE are treated as code values.
                if (val <= 0x30000000) continue;
                if (val >= 0x30FFFFFE) continue;

                var newDataInfo = new DataInfo();
                newDataInfo.tag = tagType;
                newDataInfo.type = DataType.CodeVar;
                newDataInfo.addr = 0;
                newDataInfo.len = 0;
                // No path is set; the bytes are produced from DescGen data when the entry is
                // written.
                dataBlock.DataSet.Add(newDataInfo);
            }
        }

        /// <summary>
        /// With IsGetPosition it returns the count of bytes before the idx-th line equal to
        /// strSignature, and writes nothing; otherwise it writes all bytes and returns 0.
        /// </summary>
        public static int DB_DataType_GenData_Desc(string strPath, bool IsGetPosition = false, string strSignature = "", int idx = 0)
        {
            // Counts how many signature lines have been passed so far.
            int curIndex = 0;
            // Counts byte tokens across all lines read, in both modes.
            int u32TotalMemberCnt = 0;
            string strLine = "";
            string[] splits = null;

            // The using covers the whole loop, so the early return inside it still disposes the
            // reader.
            using (StreamReader streamReader = new StreamReader(strPath))
            while ((strLine = streamReader.ReadLine()) != null)
            {
                if (IsGetPosition)
                {
                    // The raw line is compared before comments are stripped, so the signature can
                    // be a whole comment line. Example: lines "0x01, 0x02,", "// S", "0x03,", "//
                    // S" with idx 1 return 3.
                    if (strLine == strSignature)
                    {
                        if (curIndex == idx)
                            return u32TotalMemberCnt;
                        curIndex++;
                    }
                }
                // Text from the first "//" onward is dropped, so a trailing comment after the
                // bytes is ignored.
                if (strLine.IndexOf("//") != -1) strLine = strLine.Remove(strLine.IndexOf("//"));
                if (strLine.Trim().Length == 0) continue;
                // Each "0x" starts one byte; only the two hex digits after it are used, so "0x12,
                // " becomes 0x12.
                splits = strLine.Split(new string[] { "0x" }, StringSplitOptions.RemoveEmptyEntries);
                // Any non-blank text left after stripping counts. A line without "0x" becomes one
                // token, and in write mode its first two characters are parsed as a byte.
                u32TotalMemberCnt += splits.Length;
                if (IsGetPosition) continue;
                for (int split_idx = 0; split_idx < splits.Length; split_idx++)
                {
                    // A one-digit value such as "0x1" leaves a one-character token, and Substring
                    // throws.
                    sfBinOut.WriteByte(Byte.Parse(splits[split_idx].Substring(0, 2), NumberStyles.HexNumber));
                }
            }
            // Also returned when the signature is not found.
            return 0;
        }

        /// <summary>
        /// Appends the whole file unchanged at the current output position.
        /// </summary>
        public static void DB_DataType_GenData_Raw(string strPath)
        {
            Stream f = File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The file is read into a single buffer sized by its length.
            byte[] bBuffer_Bin = new byte[f.Length];
            f.Read(bBuffer_Bin, 0, bBuffer_Bin.Length);
            f.Close();
            sfBinOut.Write(bBuffer_Bin, 0, bBuffer_Bin.Length);
        }

        public static void DB_DataType_GenData_Hex(string strPath)
        {
            string strLine = null;

            StreamReader streamReader = new StreamReader(strPath);
            while ((strLine = streamReader.ReadLine()) != null)
            {
                strLine = strLine.Trim();
                // Lines under 2 characters are skipped; an odd digit count drops the last digit.
                if (strLine.Length < 2) continue;
                if (strLine.StartsWith("//")) continue;
                // A line such as "01 02 A0" becomes "0102A0" and writes three bytes.
                strLine = strLine.Replace(" ", "");
                // Length/2 limits the write to the bytes that whole digit pairs produce.
                sfBinOut.Write(CaConverter.HexToByteArray(strLine), 0, (strLine.Length / 2));
            }
            streamReader.Close();
        }

        /// <summary>
        /// Returns the text after the first occurrence of removeString, or the whole string when it
        /// is absent. For example, "abcXYdef" with "XY" gives "def".
        /// </summary>
        private static string TAG_CODE_GetString(string sourceString, string removeString)
        {
            int k = sourceString.IndexOf(removeString);
            string destString = (k < 0) ? sourceString : sourceString.Substring(k + removeString.Length);

            return destString;
        }

        /// <summary>
        /// Returns the text before the first ';'.
        /// </summary>
        private static string TAG_CODE_GetString_Semicolon(string sourceString)
        {
            int k = sourceString.IndexOf(";");
            // Throws if no ';' follows, as Substring gets -1.
            return sourceString.Substring(0, k);
        }

        private static int DB_DataType_GenData_CodeVars_UsbItf(DataInfo dataInfo)
        {
            UsbInterfaceNum ift = new UsbInterfaceNum();

            // Other tags keep an empty UsbInterfaceNum, so defaults are written.
            if (dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_PU2)      ift = DescGen.iftNum_P_U2;
            else if (dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_PU3) ift = DescGen.iftNum_P_U3;
            else if (dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_SU2) ift = DescGen.iftNum_S_U2;
            else if (dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_SU3) ift = DescGen.iftNum_S_U3;

            // Always writes 11 bytes in this fixed order, each interface number cast to a byte.
            sfBinOut.WriteByte((byte)ift.Uvc_Video_Control);        // [0] UVC
            sfBinOut.WriteByte((byte)ift.Uvc_Video_Streaming);      // [1] UVC
            sfBinOut.WriteByte((byte)ift.Uac_Audio_Control);        // [2] UAC-Audio_Control
            sfBinOut.WriteByte((byte)ift.Uac_Audio_Streaming);      // [3] UAC-Audio_Stream 
            sfBinOut.WriteByte((byte)ift.Hid);                      // [4] HID interface   
            sfBinOut.WriteByte((byte)ift.Winusb);                   // [5] Winusb
            sfBinOut.WriteByte((byte)ift.Msc);                      // [6] MSC
            sfBinOut.WriteByte((byte)ift.MscDma);                   // [7] MSC-DMA
            sfBinOut.WriteByte((byte)ift.HidHostLink);              // [ 8] HID - Host Link
            sfBinOut.WriteByte((byte)ift.R0);                       // [ 9] Reserved
            sfBinOut.WriteByte((byte)ift.R1);                       // [10] Reserved
            return 0;
        }

        public static int DB_DataType_GenData_CodeVars(DataInfo dataInfo)
        {
            // These four tags take the interface-number path and write 11 bytes instead of parsing
            // source text.
            if (dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_PU2 ||
                dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_PU3 ||
                dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_SU2 ||
                dataInfo.tag == TagType.TAG_CODE_USB_ITF_NUM_SU3)
            {
                return DB_DataType_GenData_CodeVars_UsbItf(dataInfo);
            }

            // Finds the variable name in the generated source and takes its initializer up to the
            // next ';'.
            string strName = TAG_CODE_GetString(dataInfo.tag.ToDescription(), TagType.TAG_CODE_.ToDescription());
            
            // The first occurrence of strName in the source is used. If the name is absent, the
            // whole source is kept and parsing starts at its beginning.
            string subSrc = TAG_CODE_GetString(DescGen.SourceData, strName);
            // Only the text up to the first ';' after the name is parsed.
            subSrc = TAG_CODE_GetString_Semicolon(subSrc);

            // For example, " = { 0x1234, 0x56 }" splits into "0x1234" and "0x56". Tokens that do
            // not start with "0x" are skipped below.
            List<string> parsingBuf = subSrc.Split(new char[] { ',', '=', '{', '}', '\r', '\n', ' ', }, StringSplitOptions.RemoveEmptyEntries).ToList();
            string allVal = "";
            for (int j = 0; j < parsingBuf.Count; j++)
            {
                // Throws on a token shorter than 2 characters.
                if (parsingBuf[j].Substring(0, 2) != "0x") continue;
                // Each hex value is byte-reversed to little-endian before writing.
                allVal += CaConverter.HexEndianReverse(parsingBuf[j].Substring(2));
            }
            // For "0x1234" and "0x56" the collected text is "3412" + "56", which writes the bytes
            // 34 12 56. An odd digit count drops the last digit.
            sfBinOut.Write(CaConverter.HexToByteArray(allVal), 0, allVal.Length / 2);
            return 0;
        }

        /// <summary>
        /// Returns the entries whose IsPSide matches, in list order; the result is empty if there
        /// are none.
        /// </summary>
        private static List<UsbDesc> GetUsbDescList(UsbDescList descList, bool IsPSide)
        {
            List<UsbDesc> dataList = new List<UsbDesc>();
            foreach (UsbDesc desc in descList.UsbDescSet)
            {
                if (IsPSide == desc.IsPSide)
                    dataList.Add(desc);
            }
            return dataList;
        }


        /// <summary>
        /// Returns the first entry on the asked side, or null if none.
        /// </summary>
        private static UsbDesc GetUsbDesc(UsbDescList descList, bool IsPSide)
        {
            foreach (UsbDesc desc in descList.UsbDescSet)
            {
                if (IsPSide)
                {
                    if (desc.IsPSide) return desc;
                    continue;
                }
                if (IsPSide == false)
                {
                    if (desc.IsPSide == false) return desc;
                    continue;
                }
            }
            return null;
        }



        /// <summary>
        /// Bit 31 is set when the port has UAC enabled; always writes 4 bytes.
        /// </summary>
        private static uint PortConfig(bool UsbEn, UsbDesc desc)
        {
            // Always writes 4 bytes and returns 4, so callers can add the result to a running
            // header size.
            uint headerSize = 0;
            uint port_cfg = 0;

            headerSize += 4;
            if (UsbEn)
            {
                if (UAC_IsEnable(desc)) port_cfg |= 0x80000000;
            }

            sfBinOut.Write(BitConverter.GetBytes(port_cfg), 0, 4);
            return headerSize;
        }

        #region USB Alt function process (ADB, UVC, AMIC, etc)
        /// <summary>
        /// True as soon as one UAC-enabled descriptor has MixerEn set in its UAC config. Configs
        /// are loaded one by one, and the loop stops at the first match.
        /// </summary>
        private static bool UAC_IsMixerUnitEn(List<UsbDesc> descList)
        {
            foreach (UsbDesc usbDesc in descList)
            {
                if (UAC_IsEnable((UsbDesc)usbDesc))
                {
                    // The UAC config is loaded from the descriptor's own strPathUAC path.
                    DescUAC descUAC = (DescUAC)DescUtil.CFG_LoadConfig(typeof(DescUAC), usbDesc.strPathUAC);
                    if (descUAC.MixerEn)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static bool UAC_IsEnable(UsbDesc desc)
        {
            if (desc.EnUAC) return true;
            return false;
        }

        #endregion
    }
}
