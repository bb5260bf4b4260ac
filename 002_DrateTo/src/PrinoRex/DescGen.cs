/*
 * Turns an XML descriptor list into USB descriptor tables written as C-style hex text. GenDescCode
 * writes device and string descriptor files directly. It then builds each set's configuration in a
 * memory stream through the shared static writer, patching placeholder lengths and counts at
 * remembered offsets via SetData. After each set is saved to its own file, marker comment lines in
 * it are looked up and the results kept as offsets. Per-side, per-version stream and audio tables,
 * or empty placeholders, then go to an info file and SourceData. All state is static, so the
 * OutDesc_ helpers only work inside the sequence GenDescCode drives.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Reflection;
using DrateTo.Util;
using DrateTo.PrinoRex;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// All members are static and share one set of fields. Each GenDescCode call resets the per-run
    /// tables and the public interface-number records before it fills them again.
    /// </summary>
    public class DescGen
    {
        /// <summary>
        /// Logger named after this class; only the catch block of GenDescCode writes to it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger
        (
            MethodBase.GetCurrentMethod().DeclaringType
        );

        #region Const
        /// <summary>
        /// Joined between the list file path and a suffix to name every output file: list path +
        /// separator + tag name for descriptor files, or + separator + Out_File_Extension_Code for
        /// the info file.
        /// </summary>
        public const string Out_File_Output_Separate = "____________________";

        /// <summary>
        /// Suffix of the info file holding the UVC and UAC tables; it follows the separator
        /// directly, so no dot is added.
        /// </summary>
        public const string Out_File_Extension_Code = "usbd_info";

        /// <summary>
        /// Markers are written as whole C comment lines just before the field they tag, so they add
        /// no descriptor bytes. After a set's file is saved, GenDescCode passes each marker with an
        /// occurrence index to ALRATRO_GenImg.DB_DataType_GenData_Desc and stores the returned
        /// value in the matching Off_ field. Index ep pairs stream entry ep with the ep-th
        /// occurrence, which holds because one marker of each kind is written per frame, in the
        /// order entries are added.
        /// </summary>
        public const string Signature_Get_Position_Uvc_Resolution = "// [Signature_Get_Position_Uvc_Resolution]";
        public const string Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize = "// [Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize]";
        public const string Signature_Get_Position_Uvc_dwDefaultFrameInterval = "// [Signature_Get_Position_Uvc_dwDefaultFrameInterval]";
        public const string Signature_Get_Position_Uvc_dwFrameIntervall = "// [Signature_Get_Position_Uvc_dwFrameIntervall]";

        /// <summary>
        /// UAC markers are looked up only with index 0, so just their first occurrence in the
        /// configuration text is used. Later alternate settings and a second streaming interface
        /// write them again, but those copies are never looked up.
        /// </summary>
        public const string Signature_Get_Position_Uac_NrChannels = "// [Signature_Get_Position_Uac_NrChannels]";
        public const string Signature_Get_Position_Uac_bSubslotSize = "// [Signature_Get_Position_Uac_bSubslotSize]";
        public const string Signature_Get_Position_Uac_bInterval = "// [Signature_Get_Position_Uac_bInterval]";
        #endregion

        #region Const - String Index
        /// <summary>
        /// Written into the iManufacturer, iProduct, iSerialNumber, iFunction and iInterface
        /// fields. A host resolves them against string descriptors, so the string set loaded by
        /// OutDesc_String needs entries with these Index values for the names to appear.
        /// </summary>
        private const byte iString_Manufacturer = 0x01;
        private const byte iString_Product = 0x02;
        private const byte iString_SerialNumber = 0x03;

        /// <summary>
        /// Function-level strings. UVC and UAC use them for their IAD and interfaces (UVC ISO
        /// alternates write 0), and WinUSB uses its one for its interface. HID, MSC and HostLink
        /// interfaces write 0 for no string.
        /// </summary>
        private const byte iString_UVC = 0x04;
        private const byte iString_UAC = 0x05;
        private const byte iString_WinUSB = 0x06;
        #endregion

        #region Const - Entity ID
        /// <summary>
        /// The UVC entity IDs form one chain. Input terminal 0x01 feeds processing unit 0x02
        /// through its bSourceID, which feeds output terminal 0x03, and the streaming input header
        /// names 0x03 as bTerminalLink.
        /// </summary>
        private const byte UVC_ID_INPUT = 0x01;
        private const byte UVC_ID_PROCESS = 0x02;
        private const byte UVC_ID_OUTPUT = 0x03;
        /// <summary>
        /// UAC entity IDs are grouped by high nibble per kind: clocks 0x1x, inputs 0x2x, features
        /// 0x3x, outputs 0x4x, mixer 0x50. The suffixed IDs are the second or third instances, used
        /// when a second output or the mixer is enabled.
        /// </summary>
        private const byte UAC_ID_CLOCK = 0x10;
        private const byte UAC_ID_CLOCK_1 = 0x11;
        private const byte UAC_ID_INPUT = 0x20;
        private const byte UAC_ID_INPUT_1 = 0x21;
        private const byte UAC_ID_FEATURE = 0x30;
        private const byte UAC_ID_FEATURE_1 = 0x31;
        private const byte UAC_ID_FEATURE_2 = 0x32;
        private const byte UAC_ID_OUTPUT = 0x40;
        private const byte UAC_ID_OUTPUT_1 = 0x41;
        private const byte UAC_ID_MIXER = 0x50;
        #endregion

        #region Const - EndPoint Address
        /// <summary>
        /// In an endpoint address, bit 7 set marks an IN endpoint and the low nibble is the
        /// endpoint number, so 0x82 is IN endpoint 2 and 0x05 is OUT endpoint 5. The MSC DMA
        /// variant reuses the two WinUSB addresses.
        /// </summary>
        private const byte EndPoint_A_1K_MSC_OUT = 0x01;
        private const byte EndPoint_B_1K_MSC_IN = 0x82;
        private const byte EndPoint_C_1K = 0x03;
        private const byte EndPoint_D_1K = 0x84;
        private const byte EndPoint_E_8K_WinUSB_OUT = 0x05;
        private const byte EndPoint_F_8K_WinUSB_IN = 0x86;
        private const byte EndPoint_G_16B_HID_HostLink = 0x87;
        private const byte EndPoint_H_16B_HID = 0x88;
        private const byte EndPoint_UVC_VC_Interrupt = 0x88;
        private const byte EndPoint_UVC_VS = 0x89;
        private const byte EndPoint_UAC_AS = 0x8A;
        private const byte EndPoint_UAC_AS_1 = 0x8B;
        #endregion

        #region Const - UAC Control
        /// <summary>
        /// Two-bit control access codes of UAC 2.0 bmControls fields. OutDesc_UAC_Feature writes
        /// the same encoding as literals: 0x03 puts HostProgrammable in bits 1..0 (mute) and 0x0C
        /// puts it in bits 3..2 (volume).
        /// </summary>
        private const byte UacCtrl_NoPresent = 0;
        private const byte UacCtrl_ReadOnly = 1;
        private const byte UacCtrl_NotAllow = 2;
        private const byte UacCtrl_HostProgrammable = 3;
        #endregion

        #region Const - Schema: See F3_STATUS_T
        /// <summary>
        /// Flag bits of the SchemaUSB word. GenDescCode tests only SsideEnable, which decides
        /// whether S-side device and string descriptors are written.
        /// </summary>
        private const UInt32 SchemaUSB_SsideEnable = 0x80000000;
        private const UInt32 SchemaUSB_Usb2Only = 0x40000000;
        private const UInt32 SchemaUSB_FormatBypass = 0x20000000;
        private const UInt32 SchemaUSB_HostLinkHID = 0x10000000;
        #endregion

        #region Const - Max Payload
        /// <summary>
        /// Payload size limits. MaxPayload_Bulk is the fixed dwMaxPayloadTransferSize_UnUsed given
        /// to every entry of a bulk UVC stream in ProbeCommit_AddItem.
        /// </summary>
        private const UInt32 MaxPayload_Bulk = 16384;
        private const UInt32 MaxPayload_ISO_U2_Limit = 3072;
        private const UInt32 MaxPayload_ISO_U3_Limit = 10240;
        #endregion

        #region Descriptor List
        /// <summary>
        /// Path of the XML list passed to GenDescCode; every output file name is built from it.
        /// </summary>
        public static string strUsbDescList = "";
        /// <summary>
        /// Deserialized list. The device and string writers read its IDs and paths, and GenDescCode
        /// iterates its sets one by one.
        /// </summary>
        public static UsbDescList descList;
        #endregion

        #region Description

        #region Local Const

        /// <summary>
        /// Descriptor set being generated. It is assigned at the top of each loop pass in
        /// GenDescCode and read by every configuration writer for side, USB version and enabled
        /// functions.
        /// </summary>
        private static UsbDesc desc = null;
        /// <summary>
        /// String set last loaded by OutDesc_String; each call replaces it.
        /// </summary>
        private static DescStrSet strSet = null;
        /// <summary>
        /// UVC config loaded by OutDesc_UVC for the current set. It stays set afterwards because
        /// ProbeCommit_OutStream reads its formats and transfer type after the marker lookups.
        /// </summary>
        private static DescUVC uvc = null;
        /// <summary>
        /// UAC config for the current set. GenDescCode later stores the marker offsets in it and
        /// builds the audio tables from it, so it must outlive OutDesc_UAC.
        /// </summary>
        private static DescUAC uac = null;


        /// <summary>
        /// Per-set buffer that all configuration writers append to through sw. GetOffset and
        /// SetData read and move positions in ms, so they only give correct results while sw writes
        /// into ms. That holds until GenDescCode points sw at the info file after the loop.
        /// </summary>
        private static MemoryStream ms = null;
        private static StreamWriter sw = null;

        /// <summary>
        /// Next interface number to assign. OutDesc_Configuration resets it to 0, and each function
        /// writer increments it once per interface; alternate settings reuse the same number.
        /// </summary>
        private static byte nInterfaceNumber = 0x00;

        /// <summary>
        /// Each running total is paired with the stream offset of its placeholder text.
        /// Config_wTotalLength sums the bLength of every descriptor in the configuration, header
        /// included. It is written over the "0x00, 0x00," placeholder once all functions are done.
        /// </summary>
        private static UInt16 Config_wTotalLength = 0x00;
        private static Int64 Config_wTotalLength_Offset = 0x00;
        /// <summary>
        /// Count of interfaces in the current configuration, patched over its one-byte placeholder
        /// together with the total length.
        /// </summary>
        private static byte Config_bNumInterfaces = 0x00;
        private static Int64 Config_bNumInterfaces_Offset = 0x00;

        /// <summary>
        /// Interface count of the function whose IAD was written last. Each IAD writer resets it,
        /// and OutDesc_UVC or OutDesc_UAC patches the final value in.
        /// </summary>
        private static byte IDA_bInterfaceCount = 0x00;
        private static Int64 IDA_bInterfaceCount_Offset = 0x00;

        /// <summary>
        /// Total of the class-specific control interface descriptors (header, terminals, units).
        /// Endpoints are not part of it, which is why it is patched before the UVC interrupt
        /// endpoint is written.
        /// </summary>
        private static UInt16 CtrlItf_wTotalLength = 0x00;
        private static Int64 CtrlItf_wTotalLength_Offset = 0x00;

        /// <summary>
        /// Total of the UVC VideoStreaming class-specific descriptors: the input header plus every
        /// format, frame and color matching descriptor.
        /// </summary>
        private static UInt16 StreamingItf_wTotalLength = 0x00;
        private static Int64 StreamingItf_wTotalLength_Offset = 0x00;
        /// <summary>
        /// Shared scratch value. Frame writers store the frame descriptor's bLength here, and
        /// OutDesc_UVC_Stream_Frame_Interval adds it to both totals, so nothing may change it in
        /// between.
        /// </summary>
        private static int cntTmp = 0;

        #endregion

        #region Interface Number & Info
        /// <summary>
        /// Concatenation of all UVC and UAC info blocks, rebuilt at the end of each GenDescCode run
        /// that reaches the info file.
        /// </summary>
        public static string SourceData = "";

        /// <summary>
        /// Points at one of the four public records below, chosen per set from side and USB
        /// version; interface writers store their assigned numbers through it.
        /// </summary>
        private static UsbInterfaceNum itfNum;
        /// <summary>
        /// Interface numbers per side (P/S) and USB version. They are public so callers can read
        /// them after generation, and GenDescCode calls Initiate on each at the start of a run.
        /// </summary>
        public static UsbInterfaceNum iftNum_P_U2 = new UsbInterfaceNum();
        public static UsbInterfaceNum iftNum_P_U3 = new UsbInterfaceNum();
        public static UsbInterfaceNum iftNum_S_U2 = new UsbInterfaceNum();
        public static UsbInterfaceNum iftNum_S_U3 = new UsbInterfaceNum();

        /// <summary>
        /// UVC info blocks, one per side, USB version and transfer type. ProbeCommit_OutStream
        /// fills the one matching the current set, and any still empty at the end get
        /// ProbeCommit_FillEmpty placeholders.
        /// </summary>
        private static string P_UvcInfo_U2_Bulk = "";
        private static string P_UvcInfo_U3_Bulk = "";
        private static string P_UvcInfo_U2_ISO = "";
        private static string P_UvcInfo_U3_ISO = "";
        private static string S_UvcInfo_U2_Bulk = "";
        private static string S_UvcInfo_U3_Bulk = "";
        private static string S_UvcInfo_U2_ISO = "";
        private static string S_UvcInfo_U3_ISO = "";

        /// <summary>
        /// Path of the info file written at the end of GenDescCode.
        /// </summary>
        private static string strPath_usbdinfo = "";
        #endregion

        #region Gen Desc Code
        /// <summary>
        /// Runs the whole generation for the XML list at strName. Device and string descriptors
        /// come first, from list-level fields. Each set then produces one configuration file,
        /// followed by the offset lookups and info tables that need that file to exist. The info
        /// file is written last, from the collected tables.
        /// </summary>
        public static void GenDescCode(string strName)
        {

            // Any exception is logged and swallowed. Files already written remain, and the info
            // file and SourceData are only updated if the run reaches its end.
            try
            {
                // True when UVC, UAC, HID or WinUSB is enabled; it gates both the configuration
                // header and saving the set's file.
                bool IsConfigHere = false;
                string strOutPath = "";

                strUsbDescList = strName;

                #region Init IftNum

                // Clears interface numbers left from a previous run before any set assigns new
                // ones.
                iftNum_P_U2.Initiate();
                iftNum_P_U3.Initiate();
                iftNum_S_U2.Initiate();
                iftNum_S_U3.Initiate();

                #endregion

                #region Init UvcInfo & UacInfo

                // Clears tables from a previous run, so combinations absent from this list end up
                // as placeholders rather than stale data.
                P_UvcInfo_U2_Bulk = "";
                P_UvcInfo_U3_Bulk = "";
                P_UvcInfo_U2_ISO = "";
                P_UvcInfo_U3_ISO = "";

                S_UvcInfo_U2_Bulk = "";
                S_UvcInfo_U3_Bulk = "";
                S_UvcInfo_U2_ISO = "";
                S_UvcInfo_U3_ISO = "";

                P_UacInfo_U2 = "";
                P_UacInfo_U3 = "";
                S_UacInfo_U2 = "";
                S_UacInfo_U3 = "";

                P_UacInfo_SampleRate_U2 = "";
                P_UacInfo_SampleRate_U3 = "";
                S_UacInfo_SampleRate_U2 = "";
                S_UacInfo_SampleRate_U3 = "";

                #endregion

                #region Load descList
                // Sets DescUtil.strDescPath to the list's directory with a trailing separator,
                // before any DescUtil.CFG_LoadConfig call for string, UVC or UAC files.
                DescUtil.strDescPath = Path.GetDirectoryName(strName) + Path.DirectorySeparatorChar;
                using (XmlReader reader = XmlReader.Create(strUsbDescList))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(UsbDescList));

                    // The list XML must deserialize as UsbDescList; if it doesn't, the exception
                    // ends the run in the catch below.
                    descList = (UsbDescList)serializer.Deserialize(reader);
                    reader.Close();
                }

                // Each schema field is a hex string converted with CaConverter.HexToByteArrayR and
                // read as a UInt32 from its first four bytes. Only SchemaUSB affects the output
                // below.
                UInt32 Schema = BitConverter.ToUInt32(CaConverter.HexToByteArrayR(descList.Schema), 0);
                // _IsSsideEnable is bit 31 (0x80000000) of SchemaUSB.
                UInt32 SchemaUSB = BitConverter.ToUInt32(CaConverter.HexToByteArrayR(descList.SchemaUSB), 0); bool _IsSsideEnable = (SchemaUSB & SchemaUSB_SsideEnable) != 0x00;
                UInt32 SchemaAUD = BitConverter.ToUInt32(CaConverter.HexToByteArrayR(descList.SchemaAUD), 0);
                UInt32 SchemaVDO = BitConverter.ToUInt32(CaConverter.HexToByteArrayR(descList.SchemaVDO), 0);


                // Each device descriptor goes to its own file named by tag. The P-side files for
                // USB 2.0 and 3.0 are always written; the S-side files only when SsideEnable is
                // set.
                OutDesc_Device(true, TagType.TAG_DESC_DEVICE_P_U2, true);
                OutDesc_Device(false, TagType.TAG_DESC_DEVICE_P_U3, true);
                if (_IsSsideEnable)
                {
                    OutDesc_Device(true, TagType.TAG_DESC_DEVICE_S_U2, false);
                    OutDesc_Device(false, TagType.TAG_DESC_DEVICE_S_U3, false);
                }

                // String files are written only for non-empty paths, and the S-side ones also need
                // SsideEnable.
                if (descList.PathString_P_U2.Length > 0)
                    OutDesc_String(descList.PathString_P_U2, TagType.TAG_DESC_STRING_P_U2);
            
                if (descList.PathString_P_U3.Length > 0)
                    OutDesc_String(descList.PathString_P_U3, TagType.TAG_DESC_STRING_P_U3);

                if (_IsSsideEnable)
                {
                    if (descList.PathString_S_U2.Length > 0)
                        OutDesc_String(descList.PathString_S_U2, TagType.TAG_DESC_STRING_S_U2);
            
                    if (descList.PathString_S_U3.Length > 0)
                        OutDesc_String(descList.PathString_S_U3, TagType.TAG_DESC_STRING_S_U3);
                }

                #endregion

                // One pass per descriptor set. Each pass produces at most one configuration file
                // and may fill one UVC table and one UAC table.
                for (int jcnt = 0; jcnt < descList.UsbDescSet.Count; jcnt++)
                {
                    #region MemoryStream
                    // A fresh stream per set makes every offset recorded by GetOffset relative to
                    // the start of this set's text, which is exactly what the saved file contains.
                    ms = new MemoryStream();
                    sw = new StreamWriter(ms);
                    #endregion

                    desc = descList.UsbDescSet[jcnt];
                    // Same name as the file saved below. The marker lookups read that file, so
                    // they must run after it is closed.
                    strOutPath = strUsbDescList + Out_File_Output_Separate + desc.TagType.ToString();

                    #region Check EnFun
                    IsConfigHere = desc.EnUVC || desc.EnUAC || desc.EnHID || desc.EnWinUSB;
                    #endregion

                    #region Gen Desc
                    // Selects which interface-number record this set fills. A SpecVer other than
                    // 2.0 or 3.0 leaves itfNum pointing at the previous record.
                    if (desc.IsPSide && desc.SpecVer == USB_Version.Version_20) itfNum = iftNum_P_U2;
                    else if (desc.IsPSide && desc.SpecVer == USB_Version.Version_30) itfNum = iftNum_P_U3;
                    else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_20) itfNum = iftNum_S_U2;
                    else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_30) itfNum = iftNum_S_U3;

                    // Must run before OutDesc_UVC, because its frame writers append to
                    // streamInfoList.
                    if (desc.EnUVC) ProbeCommit_Init();
                    // Comes first because it resets nInterfaceNumber and the totals, and records
                    // the placeholder offsets that SetData patches below.
                    if (IsConfigHere) OutDesc_Configuration();
                    // Call order fixes interface numbers. With UVC, UAC (one output) and HID
                    // enabled: UVC control 0, UVC streaming 1, UAC control 2, UAC streaming 3, HID
                    // 4. bNumInterfaces then becomes 5.
                    if (desc.EnUVC) OutDesc_UVC();
                    if (desc.EnUAC) OutDesc_UAC();
                    if (desc.EnHID) OutDesc_HID();
                    if (desc.EnWinUSB) OutDesc_WinUsb();
                    // EnMSC and EnMSC_DMA each add their own interface, so with both enabled the
                    // set has two mass storage interfaces.
                    if (desc.EnMSC) OutDesc_MSC();
                    if (desc.EnMSC_DMA) OutDesc_MSC(true);
                    if (desc.EnHID_HostLink) OutDesc_HID_HostLink();
                    #endregion

                    // Patches the configuration placeholders after all functions have added their
                    // lengths. A USB 2.0 set with only HID gives 9 (configuration) + 9 (interface)
                    // + 9 (HID) + 7 (endpoint) = 34, written "0x22, 0x00,". On USB 3.0 the 6-byte
                    // companion makes it 40 (0x28).
                    SetData(Config_wTotalLength_Offset, string.Format("{0}", ToCode_UInt16(Config_wTotalLength)));
                    // The count is written without a trailing comma, so the placeholder's own
                    // comma stays in place.
                    SetData(Config_bNumInterfaces_Offset, string.Format("0x{0:X2}", Config_bNumInterfaces));

                    #region UVC
                    if (IsConfigHere)
                    {
                        // CopyTo starts at the current position, which SetData left at the end, so
                        // the stream is rewound first. SetData's final Flush has already pushed
                        // all writer text into ms.
                        ms.Seek(0, SeekOrigin.Begin);
                        // FileMode.Create replaces any file from an earlier run with the same
                        // name.
                        var fs = new FileStream(strUsbDescList + Out_File_Output_Separate + desc.TagType.ToString(), FileMode.Create);

                        ms.CopyTo(fs);
                        ms.Close();
                        fs.Close();

                        if (desc.EnUVC)
                        {
                            // Entry ep is matched with the ep-th occurrence of each marker.
                            // Entries are added in the same order the frames are written, with one
                            // marker of each kind per frame.
                            for (int ep = 0; ep < streamInfoList.Count; ep++)
                            {
                                // The returned values are cast to UInt32 and kept per entry;
                                // ProbeCommit_OutStream prints them as the last four columns of
                                // each row.
                                streamInfoList[ep].Off_dwResolution = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(
                                    strOutPath, IsConfigHere, 
                                    Signature_Get_Position_Uvc_Resolution, ep);
                                streamInfoList[ep].Off_dwMaxVideoFrameBufferSize = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(
                                    strOutPath, IsConfigHere, 
                                    Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize, ep);
                                streamInfoList[ep].Off_dwDefaultFrameInterval = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(
                                    strOutPath, IsConfigHere, 
                                    Signature_Get_Position_Uvc_dwDefaultFrameInterval, ep);
                                streamInfoList[ep].Off_dwFrameInterval = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(
                                    strOutPath, IsConfigHere, 
                                    Signature_Get_Position_Uvc_dwFrameIntervall, ep);
                            }
                        }

                        #region UAC
                        if (desc.EnUAC)
                        {
                            // Offsets are stored before the tables are built, because
                            // OutDesc_UAC_AltInfo copies them into every row.
                            uac.Off_bNrChannels = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(strOutPath, IsConfigHere, Signature_Get_Position_Uac_NrChannels, 0);
                            uac.Off_bSubslotSize = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(strOutPath, IsConfigHere, Signature_Get_Position_Uac_bSubslotSize, 0);
                            uac.Off_bInterval = (UInt32)ALRATRO_GenImg.DB_DataType_GenData_Desc(strOutPath, IsConfigHere, Signature_Get_Position_Uac_bInterval, 0);

                            OutDesc_UAC_AltInfo();
                            // On UAC 2.0 this reads uac.SampleFrequencyAltSet[0], so that list
                            // must have at least one entry.
                            OutDesc_UAC_SampleFreq();
                        }
                        #endregion
                    }
                    #endregion

                    #region Desc Info
                    // Runs after the offsets above are stored in streamInfoList. EnUVC implies
                    // IsConfigHere, so they are always filled by this point.
                    if (desc.EnUVC) ProbeCommit_OutStream();
                    #endregion
                }


                #region Output usbd_info
                // The info file name puts the info suffix where the tag name goes. From here on sw
                // writes to this file, no longer to ms.
                strPath_usbdinfo = strUsbDescList + Out_File_Output_Separate + Out_File_Extension_Code;
                // Passing false for append truncates any earlier info file.
                sw = new StreamWriter(strPath_usbdinfo, false);

                sw.WriteLine("#include \"header.h\"");
                sw.WriteLine();
                sw.WriteLine("// Notices: Index start from 1. The same as Descriptor.");
                sw.WriteLine();

                // Every side, version and transfer combination is emitted, so the info file always
                // declares the same symbols. Missing ones get zero-length placeholders such as
                // DefVal_bFrameIndex_PU2_BULK = 0x00.
                if (P_UvcInfo_U2_Bulk.Length == 0) P_UvcInfo_U2_Bulk = ProbeCommit_FillEmpty(true, USB_Version.Version_20, false);
                if (P_UvcInfo_U3_Bulk.Length == 0) P_UvcInfo_U3_Bulk = ProbeCommit_FillEmpty(true, USB_Version.Version_30, false);
                if (P_UvcInfo_U2_ISO.Length == 0) P_UvcInfo_U2_ISO = ProbeCommit_FillEmpty(true, USB_Version.Version_20, true);
                if (P_UvcInfo_U3_ISO.Length == 0) P_UvcInfo_U3_ISO = ProbeCommit_FillEmpty(true, USB_Version.Version_30, true);

                if (S_UvcInfo_U2_Bulk.Length == 0) S_UvcInfo_U2_Bulk = ProbeCommit_FillEmpty(false, USB_Version.Version_20, false);
                if (S_UvcInfo_U3_Bulk.Length == 0) S_UvcInfo_U3_Bulk = ProbeCommit_FillEmpty(false, USB_Version.Version_30, false);
                if (S_UvcInfo_U2_ISO.Length == 0) S_UvcInfo_U2_ISO = ProbeCommit_FillEmpty(false, USB_Version.Version_20, true);
                if (S_UvcInfo_U3_ISO.Length == 0) S_UvcInfo_U3_ISO = ProbeCommit_FillEmpty(false, USB_Version.Version_30, true);

                sw.WriteLine("// ====================================================================================================================");
                sw.WriteLine("// ------ UVC ------");
                sw.WriteLine("// ====================================================================================================================");
                sw.WriteLine(P_UvcInfo_U2_Bulk);
                sw.WriteLine(P_UvcInfo_U3_Bulk);
                sw.WriteLine(P_UvcInfo_U2_ISO);
                sw.WriteLine(P_UvcInfo_U3_ISO);
                sw.WriteLine(S_UvcInfo_U2_Bulk);
                sw.WriteLine(S_UvcInfo_U3_Bulk);
                sw.WriteLine(S_UvcInfo_U2_ISO);
                sw.WriteLine(S_UvcInfo_U3_ISO);
                sw.WriteLine();

                // Audio gets the same treatment: empty tables become zero-length declarations, for
                // example "UAC_ALT_INFO_T UacAltSet_SU3[0];".
                if (P_UacInfo_U2.Length == 0) P_UacInfo_U2 = OutDesc_UAC_AltInfo_Empty("PU2");
                if (P_UacInfo_U3.Length == 0) P_UacInfo_U3 = OutDesc_UAC_AltInfo_Empty("PU3");
                if (S_UacInfo_U2.Length == 0) S_UacInfo_U2 = OutDesc_UAC_AltInfo_Empty("SU2");
                if (S_UacInfo_U3.Length == 0) S_UacInfo_U3 = OutDesc_UAC_AltInfo_Empty("SU3");
                if (P_UacInfo_SampleRate_U2.Length == 0) P_UacInfo_SampleRate_U2 = OutDesc_UAC_SampleFreq_Empty("PU2");
                if (P_UacInfo_SampleRate_U3.Length == 0) P_UacInfo_SampleRate_U3 = OutDesc_UAC_SampleFreq_Empty("PU3");
                if (S_UacInfo_SampleRate_U2.Length == 0) S_UacInfo_SampleRate_U2 = OutDesc_UAC_SampleFreq_Empty("SU2");
                if (S_UacInfo_SampleRate_U3.Length == 0) S_UacInfo_SampleRate_U3 = OutDesc_UAC_SampleFreq_Empty("SU3");

                sw.WriteLine("// ====================================================================================================================");
                sw.WriteLine("// ------ UAC ------");
                sw.WriteLine("// UAC20_SAMPLE_FREQUENCY_RANGE: wNumSubRanges(2bytes), [dMIN(4bytes), dMAX(4bytes), dRES(4bytes)], ...... ");
                sw.WriteLine("// ====================================================================================================================");
                sw.WriteLine(P_UacInfo_U2);
                sw.WriteLine(P_UacInfo_U3);
                sw.WriteLine(S_UacInfo_U2);
                sw.WriteLine(S_UacInfo_U3);
                sw.WriteLine();
                sw.WriteLine(P_UacInfo_SampleRate_U2);
                sw.WriteLine(P_UacInfo_SampleRate_U3);
                sw.WriteLine(S_UacInfo_SampleRate_U2);
                sw.WriteLine(S_UacInfo_SampleRate_U3);
                sw.WriteLine();

                // Closing flushes the info file to disk. sw keeps referring to the closed writer
                // until the next run creates new ones.
                sw.Close();

                // Joins the same blocks in the same order as the file, but without the banner
                // comments or blank lines. UVC blocks end with a newline; UAC blocks end at "};".
                SourceData = "";
                SourceData += P_UvcInfo_U2_Bulk;
                SourceData += P_UvcInfo_U3_Bulk;
                SourceData += P_UvcInfo_U2_ISO;
                SourceData += P_UvcInfo_U3_ISO;
                SourceData += S_UvcInfo_U2_Bulk;
                SourceData += S_UvcInfo_U3_Bulk;
                SourceData += S_UvcInfo_U2_ISO;
                SourceData += S_UvcInfo_U3_ISO;
                SourceData += P_UacInfo_U2;
                SourceData += P_UacInfo_U3;
                SourceData += S_UacInfo_U2;
                SourceData += S_UacInfo_U3;
                SourceData += P_UacInfo_SampleRate_U2;
                SourceData += P_UacInfo_SampleRate_U3;
                SourceData += S_UacInfo_SampleRate_U2;
                SourceData += S_UacInfo_SampleRate_U3;
                #endregion

            }
            catch (Exception ex)
            {
                // Errors end the run here without being rethrown, so callers learn of them only
                // through the log.
                log.Error(ex);
            }
        }

        /// <summary>
        /// Writes an 18-byte device descriptor to its own file, separate from the per-set stream.
        /// Class EF/02/01 is the USB code triple for a composite device using IADs, which the UVC
        /// and UAC functions are wrapped in.
        /// </summary>
        private static void OutDesc_Device(bool IsU2, TagType tagType, bool IsPSide)
        {
            #region output sw.WriteLine

            // false for append overwrites the file; each device tag gets its own file.
            var swDevice = new StreamWriter(strUsbDescList + Out_File_Output_Separate + tagType.ToString(), false);

            swDevice.WriteLine("0x12,       // bLength");
            swDevice.WriteLine("0x01,       // bDescriptorType");
            // bcdUSB is little-endian: 0x0210 for USB 2.0, 0x0300 for 3.0.
            if (IsU2) swDevice.WriteLine("0x10, 0x02, // bcdUSB");
            else swDevice.WriteLine("0x00, 0x03, // bcdUSB");
            swDevice.WriteLine("0xEF,       // bDeviceClass");
            swDevice.WriteLine("0x02,       // bDeviceSubClass");
            swDevice.WriteLine("0x01,       // bDeviceProtocol");
            // For USB 3.0, bMaxPacketSize0 is an exponent (2^9 = 512); for 2.0 it is the byte
            // count 64.
            if (IsU2) swDevice.WriteLine("0x40,       // bMaxPacketSize");
            else swDevice.WriteLine("0x09,       // bMaxPacketSize: 2^9=512");

            if (IsPSide)
            {
                // VID, PID and bcdDevice are four-hex-digit strings swapped into little-endian
                // order, so "1234" becomes 0x34, 0x12. Only the first four characters are used,
                // and a shorter string throws in Substring, which ends the run.
                swDevice.WriteLine("0x{0}, 0x{1}, // idVendor", 
                    descList.P_VID.Substring(2, 2), descList.P_VID.Substring(0, 2));
                swDevice.WriteLine("0x{0}, 0x{1}, // idProduct", 
                    descList.P_PID.Substring(2, 2), descList.P_PID.Substring(0, 2));
                swDevice.WriteLine("0x{0}, 0x{1}, // bcdDevice", 
                    descList.P_BcdDevice.Substring(2, 2), descList.P_BcdDevice.Substring(0, 2));
            }
            else
            {
                swDevice.WriteLine("0x{0}, 0x{1}, // idVendor", 
                    descList.S_VID.Substring(2, 2), descList.S_VID.Substring(0, 2));
                swDevice.WriteLine("0x{0}, 0x{1}, // idProduct", 
                    descList.S_PID.Substring(2, 2), descList.S_PID.Substring(0, 2));
                swDevice.WriteLine("0x{0}, 0x{1}, // bcdDevice", 
                    descList.S_BcdDevice.Substring(2, 2), descList.S_BcdDevice.Substring(0, 2));
            }

            swDevice.WriteLine("0x{0:X2},       // iManufacturer", iString_Manufacturer);
            swDevice.WriteLine("0x{0:X2},       // iProduct", iString_Product);
            swDevice.WriteLine("0x{0:X2},       // iSerialNumber", iString_SerialNumber);
            // One configuration, matching the single configuration descriptor produced per set.
            swDevice.WriteLine("0x01,       // bNumConfigurations");
            swDevice.WriteLine();

            swDevice.Close();

            #endregion

        }

        /// <summary>
        /// Loads a string set and writes it as one flat table: a two-byte total length, the
        /// language ID entry, then one entry per string. Each entry is its index byte followed by a
        /// normal string descriptor.
        /// </summary>
        private static void OutDesc_String(string strStringPath, TagType tagType)
        {
            #region output sw.WriteLine


            // The loaded object is cast to DescStrSet. Its DataSet entries are written in list
            // order, each carrying its own Index.
            strSet = (DescStrSet)DescUtil.CFG_LoadConfig(typeof(DescStrSet), strStringPath);
            var swStrDesc = new StreamWriter(strUsbDescList + Out_File_Output_Separate + tagType.ToString(), false);

            // Length accounting: the 2-byte total plus the 5-byte language entry give 7. Each
            // string adds its index byte, bLength, bDescriptorType and two bytes per UTF-16 unit.
            // The final 2 match the bytes appended to the 0xEE entry and are added whether or not
            // it exists. One string "AB": 7 + (4 + 3) + 2 = 16.
            cntTmp = 7;
            foreach (var item in strSet.DataSet)
            {
                cntTmp = cntTmp + item.Value.Length * 2 + 3;
            }
            cntTmp = cntTmp + 2;
            swStrDesc.WriteLine(string.Format("// Total Length"));
            // Unlike the descriptor fields, the total is written high byte first, so 16 becomes
            // 0x00, 0x10.
            swStrDesc.WriteLine(string.Format("0x{0:X2}, 0x{1:X2},", cntTmp >> 8, cntTmp & 0xFF));

            swStrDesc.WriteLine(string.Format("// Language ID"));
            // Index prefix 0x00, then the language ID descriptor: bLength 4, type 3 (STRING), and
            // LANGID 0x0409 in little-endian order.
            swStrDesc.WriteLine("0x00, 0x04, 0x03, 0x09, 0x04,");

            string strContent = "";
            foreach (var item in strSet.DataSet)
            {
                // The 0xEE entry's bLength counts the 2-byte header, the UTF-16 text and the two
                // trailing bytes, so a 7-character value gives 2 + 14 + 2 = 18 (0x12). The " 0xF1,
                // 0x00," appended below supplies those last two bytes.
                if (item.Index == 0xEE)
                {
                    // MS_OS String Descriptor Format
                    // This Descriptor has an additional 'bMS_VENDOR_CODE' in the end.
                    strContent = string.Format("{0:X2}{1:X2}{2:X2}", item.Index, 2 + item.Value.Length * 2 + 2, (byte)STD_Descriptors.STRING);
                    // Encoding.Unicode is UTF-16 little-endian, the text encoding of USB string
                    // descriptors.
                    strContent += CaConverter.ToHexString(System.Text.Encoding.Unicode.GetBytes(item.Value));
                    swStrDesc.WriteLine("// String Descriptor Index 0xEE");
                    // ToCodeHex output is trimmed so the two extra bytes can be appended on the
                    // same line.
                    swStrDesc.WriteLine(CaConverter.ToCodeHex(CaConverter.HexToByteArray(strContent)).Trim() + " 0xF1, 0x00,");
                }
                else
                {
                    // Normal entry: index prefix, bLength = 2 + 2 × characters, type, then the
                    // text. "AB" gives hex 01 06 <type> 41 00 42 00 before conversion to code
                    // text.
                    strContent = string.Format("{0:X2}{1:X2}{2:X2}", item.Index, 2 + item.Value.Length * 2, (byte)STD_Descriptors.STRING);
                    strContent += CaConverter.ToHexString(System.Text.Encoding.Unicode.GetBytes(item.Value));
                    swStrDesc.WriteLine(string.Format("// {0}", item.Value));
                    swStrDesc.WriteLine(CaConverter.ToCodeHex(CaConverter.HexToByteArray(strContent)).Trim());
                }
            }

            swStrDesc.WriteLine();

            swStrDesc.Close();

            #endregion

        }

        /// <summary>
        /// Starts a configuration: resets the interface counter and totals, then writes the 9-byte
        /// header, recording where the wTotalLength and bNumInterfaces placeholders begin.
        /// </summary>
        private static void OutDesc_Configuration()
        {
            byte Data = 0;
            nInterfaceNumber = 0;
            Config_wTotalLength = 0;
            Config_bNumInterfaces = 0;

            // The set name goes in as a C comment line, so it adds no bytes to the total.
            sw.WriteLine("// {0}", desc.Name);

            sw.WriteLine("// ---------- Configuration Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x02,       // bDescriptorType");
            // GetOffset is called before the placeholder line, so the offset points at its first
            // character; GenDescCode later overwrites the first 11 characters there.
            Config_wTotalLength_Offset = GetOffset();
            sw.WriteLine("0x00, 0x00, // wTotalLength");
            // bNumInterfaces placeholder; GenDescCode overwrites its first 4 characters, leaving
            // the comma.
            Config_bNumInterfaces_Offset = GetOffset();
            sw.WriteLine("0x00,       // bNumInterfaces");
            sw.WriteLine("0x01,       // bConfigurationValue");
            sw.WriteLine("0x00,       // iConfiguration");
            // bmAttributes: bit 7 is always set, 0x40 adds self-powered and 0x20 remote wakeup, so
            // both together give 0xE0.
            Data = 0x80;
            if (desc.bSelfPowered) Data |= 0x40;
            if (desc.bRemoteWakeup) Data |= 0x20;
            sw.WriteLine("0x{0:X2},       // bmAttributes", Data);
            // MaxPower is in 2 mA units on USB 2.0 and 8 mA units on 3.0, with truncating division
            // and a cap of 0xFF. So 500 gives 250 (0xFA) on 2.0, 900 gives 112 (0x70) on 3.0, and
            // 600 on 2.0 gives 300, capped to 0xFF.
            if (desc.SpecVer == USB_Version.Version_20) cntTmp = desc.MaxPower / 2;
            else cntTmp = desc.MaxPower / 8;
            if (cntTmp > 0xFF) cntTmp = 0xFF;
            sw.WriteLine("0x{0:X2},       // MaxPower", cntTmp);
            sw.WriteLine();

            // Only the 9-byte header is counted here; each function writer adds its own
            // descriptors.
            Config_wTotalLength += 0x09;
        }

        /// <summary>
        /// Writes a standard isochronous endpoint and, on USB 3.0, its SuperSpeed companion, adding
        /// both lengths to the configuration total. Is_UAC10_EP selects the 9-byte audio 1.0 form
        /// with bRefresh and bSynchAddress.
        /// </summary>
        private static void OutDesc_EndPoint_ISO(EP_Isochronous isoEp, byte ep, bool Is_UAC = true, bool Is_UAC10_EP = false)
        {
            UInt16 wMaxPacketSize = 0;

            sw.WriteLine("// ----------  Endpoint Descriptor ----------");
            if (Is_UAC10_EP) sw.WriteLine("0x09,       // bLength");
            else             sw.WriteLine("0x07,       // bLength");
            sw.WriteLine("0x05,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bEndpointAddress", ep);
            sw.WriteLine("0x05,       // bmAttributes (TransferType=Isochronous)");
            // On USB 2.0, bits 12..11 of wMaxPacketSize hold the additional transactions per
            // microframe. 1024 bytes with 2 additional gives 1024 + (2 << 11) = 5120 (0x1400),
            // written 0x00, 0x14. On 3.0 only the size is written; burst and mult go into the
            // companion.
            if (desc.SpecVer == USB_Version.Version_20)
            {
                wMaxPacketSize = isoEp.MaxPacketSize;
                // USB 2.0 allows 0 to 2 additional transactions, so the shift sets only bits
                // 12..11.
                wMaxPacketSize += (UInt16)(isoEp.AdditionalTransaction << 11);
                sw.WriteLine("{0} // wMaxPacketSize ({1} additional transactions per microframe, {2} bytes per packet)",
                    ToCode_UInt16(wMaxPacketSize), isoEp.AdditionalTransaction, isoEp.MaxPacketSize);
            }
            else
            {
                sw.WriteLine("{0} // wMaxPacketSize ({1} bytes per packet)",
                    ToCode_UInt16(isoEp.MaxPacketSize), isoEp.MaxPacketSize);
            }
            // This marker precedes only UAC ISO bIntervals. The UAC offset lookup
            // takes the first occurrence by index 0.
            if (Is_UAC) sw.WriteLine(Signature_Get_Position_Uac_bInterval);
            sw.WriteLine("0x{0:X2},       // bInterval", isoEp.Interval);
            if (Is_UAC10_EP)
            {
                sw.WriteLine("0x00,       // bRefresh");
                sw.WriteLine("0x00,       // bSynchAddress");
            }
            sw.WriteLine();
            // The total grows by the same length written in bLength, 9 or 7.
            if (Is_UAC10_EP) Config_wTotalLength += 0x09;
            else Config_wTotalLength += 0x07;

            // The companion is written immediately after its endpoint, as USB 3.0 requires.
            // wBytesPerInterval comes straight from the config, and the note shows it in whole KiB
            // by integer division.
            if (desc.SpecVer == USB_Version.Version_30)
            {
                sw.WriteLine("// ---------- SuperSpeed Endpoint Companion Descriptor ----------");
                sw.WriteLine("0x06,       // bLength");
                sw.WriteLine("0x30,       // bDescriptorType (SuperSpeed Endpoint Companion Descriptor)");
                sw.WriteLine("0x{0:X2},       // bMaxBurst", isoEp.SS_MaxBurst);
                sw.WriteLine("0x{0:X2},       // bmAttributes (Mult={0})", isoEp.SS_Attributes_Mult);
                sw.WriteLine("{0} // wBytesPerInterval ({1}K)",
                    ToCode_UInt16(isoEp.SS_BytesPerInterval), isoEp.SS_BytesPerInterval / 1024);
                sw.WriteLine();
                Config_wTotalLength += 0x06;
            }
        }

        /// <summary>
        /// Bulk endpoint with the fixed maximum packet size of each speed (512 on 2.0, 1024 on 3.0)
        /// and bInterval 0. On 3.0 a companion carries bMaxBurst; every caller passes 0x0F, meaning
        /// bursts of 16 packets.
        /// </summary>
        private static void OutDesc_EndPoint_Bulk(byte bEndpointAddress, byte bMaxBurst)
        {
            sw.WriteLine("// ---------- Endpoint Descriptor ----------");
            sw.WriteLine("0x07,       // bLength");
            sw.WriteLine("0x05,       // bDescriptorType (Endpoint Descriptor)");
            sw.WriteLine("0x{0:X2},       // bEndpointAddress", bEndpointAddress);
            sw.WriteLine("0x02,       // bmAttributes (TransferType=Bulk)");
            if (desc.SpecVer == USB_Version.Version_20)
            {
                // 512 (0x0200) is written low byte first.
                sw.WriteLine("0x00, 0x02, // wMaxPacketSize (512 bytes)");
                sw.WriteLine("0x00,       // bInterval");
            }
            else
            {
                sw.WriteLine("0x00, 0x04, // wMaxPacketSize (1024 bytes)");
                sw.WriteLine("0x00,       // bInterval");
            }
            sw.WriteLine();
            Config_wTotalLength += 0x07;

            if (desc.SpecVer == USB_Version.Version_30)
            {
                sw.WriteLine("// ---------- SuperSpeed Endpoint Companion Descriptor ----------");
                sw.WriteLine("0x06,       // bLength");
                sw.WriteLine("0x30,       // bDescriptorType (SuperSpeed Endpoint Companion Descriptor)");
                sw.WriteLine("0x{0:X2},       // bMaxBurst", bMaxBurst);
                sw.WriteLine("0x00,       // bmAttributes");
                sw.WriteLine("0x00, 0x00, // wBytesPerInterval");
                sw.WriteLine();
                Config_wTotalLength += 0x06;
            }
        }

        /// <summary>
        /// Interrupt endpoint whose bInterval argument is picked by USB version. On 3.0 the
        /// companion reports wBytesPerInterval equal to wMaxPacketSize, so 0x0010 is written as
        /// 0x10, 0x00 in both places.
        /// </summary>
        private static void OutDesc_EndPoint_Interrupt(byte bEndpointAddress, byte bInterval_U2, byte bInterval_U3, UInt16 wMaxPacketSize)
        {
            sw.WriteLine("// ---------- Endpoint Descriptor ----------");
            sw.WriteLine("0x07,       // bLength");
            sw.WriteLine("0x05,       // bDescriptorType (Endpoint Descriptor)");
            sw.WriteLine("0x{0:X2},       // bEndpointAddress", bEndpointAddress);
            sw.WriteLine("0x03,       // bmAttributes (TransferType=Interrupt)");
            sw.WriteLine("0x{0:X2}, 0x{1:X2}, // wMaxPacketSize", wMaxPacketSize.Lsb(), wMaxPacketSize.Msb());
            if (desc.SpecVer == USB_Version.Version_20) sw.WriteLine("0x{0:X2},       // bInterval", bInterval_U2);
            else sw.WriteLine("0x{0:X2},       // bInterval", bInterval_U3);
            sw.WriteLine();
            Config_wTotalLength += 0x07;

            if (desc.SpecVer == USB_Version.Version_30)
            {
                sw.WriteLine("// ---------- SuperSpeed Endpoint Companion Descriptor ----------");
                sw.WriteLine("0x06,       // bLength");
                sw.WriteLine("0x30,       // bDescriptorType (SuperSpeed Endpoint Companion Descriptor)");
                sw.WriteLine("0x00,       // bMaxBurst");
                sw.WriteLine("0x00,       // bmAttributes");
                sw.WriteLine("0x{0:X2}, 0x{1:X2}, // wBytesPerInterval", wMaxPacketSize.Lsb(), wMaxPacketSize.Msb());
                sw.WriteLine();
                Config_wTotalLength += 0x06;
            }
        }

        /// <summary>
        /// Flushes first so buffered characters reach ms. Without the flush, Position would lag and
        /// the offset would point before the placeholder.
        /// </summary>
        private static long GetOffset()
        {
            sw.Flush();
            return ms.Position;
        }

        /// <summary>
        /// Overwrites text in place at a recorded offset, then returns to the end so later writes
        /// append. The replacement must not be longer than the placeholder, or it runs into the
        /// next line. "0x00, 0x00," (11 characters) takes ToCode_UInt16 output of the same length,
        /// and "0x00," takes a bare "0xNN" so the comma remains.
        /// </summary>
        private static void SetData(long offset, string strData)
        {
            sw.Flush();
            ms.Position = offset;
            // Offsets count bytes, which equal characters here because the writer's default UTF-8
            // stores this ASCII text at one byte each.
            sw.Write(strData);
            sw.Flush();
            // Seeking to the end restores the append position; the writer's buffer is empty after
            // the flush, so its next write lands there.
            ms.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// Little-endian byte pair with a trailing comma: 0x1234 becomes "0x34, 0x12,".
        /// </summary>
        private static string ToCode_UInt16(UInt16 u16)
        {
            return string.Format("0x{0:X2}, 0x{1:X2},", u16.Lsb(), u16.Msb());
        }

        /// <summary>
        /// Three bytes in the order GetData_LL, GetData_LM, GetData_ML, used for the 3-byte
        /// tSamFreq fields of UAC 1.0.
        /// </summary>
        private static string ToCode_Uint24(UInt32 u32)
        {
            return string.Format("0x{0:X2}, 0x{1:X2}, 0x{2:X2},", CaConverter.GetData_LL(u32), CaConverter.GetData_LM(u32), CaConverter.GetData_ML(u32));
        }

        /// <summary>
        /// Four bytes in the order GetData_LL, GetData_LM, GetData_ML, GetData_MM, in the same
        /// comma-terminated style as ToCode_UInt16.
        /// </summary>
        private static string ToCode_UInt32(UInt32 u32)
        {
            return string.Format("0x{0:X2}, 0x{1:X2}, 0x{2:X2}, 0x{3:X2},", CaConverter.GetData_LL(u32), CaConverter.GetData_LM(u32), CaConverter.GetData_ML(u32), CaConverter.GetData_MM(u32));
        }

        #endregion
        #endregion

        #region Desc & Info
        #region Win32 Helper
        #endregion

        #region UVC
        #region Win32 Helper

        /// <summary>
        /// Looks up the format's GUID by enum value. Guid.ToByteArray stores the first three GUID
        /// fields little-endian, the byte order a guidFormat field takes.
        /// </summary>
        private static string Format_GUID(VideoFormat format)
        {
            return CaConverter.ToCodeHex(UvcFromatAttr.GuidAttr[(int)format].ToByteArray());
        }

        /// <summary>
        /// FrameInterval holds frame rates, so each rate gives width × height × bits per pixel ×
        /// rate: 640×480 at 16 bits and 30 fps is 147,456,000 bps. Min and max come back through
        /// the refs. With no discrete rates, min stays UInt32.MaxValue and max stays 0. The return
        /// value is bits per pixel times the first rate.
        /// </summary>
        private static UInt32 Format_GetMinMax(UVC_Format format, UVC_Frame frame, ref UInt32 min, ref UInt32 max, bool IsMJPEG = false)
        {
            var bitRate = 0u;

            min = UInt32.MaxValue;
            max = 0;

            for (int idx = 0; idx < frame.FrameIntervalType; idx++)
            {
                bitRate = (UInt32)(frame.width * frame.height * UvcFromatAttr.BitAttr[(int)format.fmtType] * frame.FrameInterval[idx]);
                if (bitRate < min) min = bitRate;
                if (bitRate > max) max = bitRate;
            }

            // MJPEG min is divided by the largest compression ratio and max by the smallest. With
            // ratios 5 and 20 and a single rate of 147,456,000 bps, min becomes 7,372,800 and max
            // 29,491,200.
            if (IsMJPEG) { min /= uvc.CompressionRatioMax; max /= uvc.CompressionRatioMin; }

            return (UInt32)(UvcFromatAttr.BitAttr[(int)format.fmtType] * frame.FrameInterval[0]);
        }

        /// <summary>
        /// Converts a rate to a UVC frame interval in 100 ns units. 30 fps gives 333,333.33, which
        /// is rounded to one decimal and then truncated by the cast to 333,333 (0x00051615); 60 fps
        /// gives 166,666.
        /// </summary>
        private static UInt32 Format_GetInterval(UVC_Format format, UVC_Frame frame, int idx)
        {
            double d = 10000000.0 / frame.FrameInterval[idx];
            return (UInt32)Math.Round(d, 1);
        }
        #endregion

        /// <summary>
        /// Loads the set's UVC config and writes the function: IAD, control interface, streaming
        /// interface, then either ISO alternate settings or one bulk endpoint. Finally it patches
        /// the IAD interface count, which is 2 in both cases.
        /// </summary>
        private static void OutDesc_UVC()
        {
            uvc = (DescUVC)DescUtil.CFG_LoadConfig(typeof(DescUVC), desc.strPathUVC);

            OutDesc_UVC_IAD();
            OutDesc_UVC_Control();
            OutDesc_UVC_Stream();

            // On the bulk path the endpoint 0x89, with bMaxBurst 0x0F, follows the streaming class
            // descriptors directly on alternate 0.
            if (uvc.IsISO) OutDesc_UVC_ISO();
            else OutDesc_EndPoint_Bulk(EndPoint_UVC_VS, 0x0F);

            // Patched last because OutDesc_UVC_Control and OutDesc_UVC_Stream each add one to
            // IDA_bInterfaceCount, while ISO alternates add nothing.
            SetData(IDA_bInterfaceCount_Offset, string.Format("0x{0:X2}", IDA_bInterfaceCount));
        }

        private static void OutDesc_UVC_IAD()
        {
            // Reset here, so the count patched later covers only this function's interfaces.
            IDA_bInterfaceCount = 0x00;

            sw.WriteLine("// ------------------------------------------------------------------------------------------------");
            sw.WriteLine("// ---------- IAD Descriptor ----------");
            sw.WriteLine("// ------------------------------------------------------------------------------------------------");
            sw.WriteLine("0x08,       // bLength");
            sw.WriteLine("0x0B,       // bDescriptorType");
            // nInterfaceNumber still holds the number the control interface is about to take.
            sw.WriteLine("0x{0:X2},       // bFirstInterface", nInterfaceNumber);
            // Offset of the count placeholder; OutDesc_UVC overwrites its first 4 characters.
            IDA_bInterfaceCount_Offset = GetOffset();
            sw.WriteLine("0x00,       // bInterfaceCount");
            sw.WriteLine("0x0E,       // bFunctionClass (CC_VIDEO)");
            sw.WriteLine("0x03,       // bFunctionSubClass (SC_VIDEO_INTERFACE_COLLECTION)");
            sw.WriteLine("0x00,       // bFunctionProtocol (PC_PROTOCOL_UNDEFINED)");
            sw.WriteLine("0x{0:X2},       // iFunction", iString_UVC);
            sw.WriteLine();

            Config_wTotalLength += 0x08;
        }

        private static void OutDesc_UVC_Control()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            // The control interface has one endpoint only when the interrupt endpoint is enabled.
            sw.WriteLine("0x{0:X2},       // bNumEndpoints", uvc.InterruptEndpointEn ? 0x01 : 0x00);
            sw.WriteLine("0x0E,       // bInterfaceClass (CC_VIDEO)");
            sw.WriteLine("0x01,       // bInterfaceSubClass (SC_VIDEOCONTROL)");
            sw.WriteLine("0x00,       // bInterfaceProtocol (PC_PROTOCOL_UNDEFINED)");
            sw.WriteLine("0x{0:X2},       // iInterface", iString_UVC);
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region Control Interface Inherit Numbers
            // Records the number for callers through itfNum, then claims it; the IAD and
            // configuration counts move with it.
            itfNum.Uvc_Video_Control = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            CtrlItf_wTotalLength = 0x0000;
            sw.WriteLine("// ---------- Video Control Interface Header Descriptor ----------");
            sw.WriteLine("0x0D,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x01,       // bDescriptorSubtype (VC_HEADER)");
            // bcdUVC in little-endian order: 1.00, 1.10 or 1.50.
            if (uvc.SpecVer == UVC_Version.Version_10) sw.WriteLine("0x00, 0x01, // bcdUVC");
            else if (uvc.SpecVer == UVC_Version.Version_11) sw.WriteLine("0x10, 0x01, // bcdUVC");
            else if (uvc.SpecVer == UVC_Version.Version_15) sw.WriteLine("0x50, 0x01, // bcdUVC");
            // Placeholder for the class-specific control total, patched at the end of this method.
            CtrlItf_wTotalLength_Offset = GetOffset();
            sw.WriteLine("0x00, 0x00, // wTotalLength");
            sw.WriteLine("{0} // dwClockFreq ({1})", ToCode_UInt32(uvc.u32ClockFreq), uvc.u32ClockFreq);
            sw.WriteLine("0x01,       // bInCollection (1 VideoStreaming interface)");
            // nInterfaceNumber was already incremented above, so this names the streaming
            // interface that OutDesc_UVC_Stream creates next.
            sw.WriteLine("0x{0:X2},       // baInterfaceNr[{0}]", nInterfaceNumber);
            sw.WriteLine();

            Config_wTotalLength += 0x0D;
            CtrlItf_wTotalLength += 0x0D;

            sw.WriteLine("// ---------- Video Control Input Terminal Descriptor ----------");
            sw.WriteLine("0x12,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x02,       // bDescriptorSubtype (VC_INPUT_TERMINAL)");
            sw.WriteLine("0x{0:X2},       // bTerminalID", UVC_ID_INPUT);
            sw.WriteLine("0x01, 0x02, // wTerminalType (ITT_CAMERA)");
            sw.WriteLine("0x00,       // bAssocTerminal");
            sw.WriteLine("0x00,       // iTerminal");
            sw.WriteLine("0x00, 0x00, // wObjectiveFocalLengthMin");
            sw.WriteLine("0x00, 0x00, // wObjectiveFocalLengthMax");
            sw.WriteLine("0x00, 0x00, // wOcularFocalLength");
            sw.WriteLine("0x03,       // bControlSize");
            sw.WriteLine("0x00, 0x00, 0x00, // bmControls");
            sw.WriteLine();

            Config_wTotalLength += 0x12;
            CtrlItf_wTotalLength += 0x12;

            sw.WriteLine("// ---------- Video Control Processing Unit Descriptor ----------");
            sw.WriteLine("0x0D,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x05,       // bDescriptorSubtype (VC_PROCESSING_UNIT)");
            sw.WriteLine("0x{0:X2},       // bUnitID", UVC_ID_PROCESS);
            sw.WriteLine("0x{0:X2},       // bSourceID", UVC_ID_INPUT);
            sw.WriteLine("0x00, 0x00, // wMaxMultiplier");
            sw.WriteLine("0x03,       // bControlSize");
            sw.WriteLine("0x00, 0x00, 0x00, // bmControls");
            sw.WriteLine("0x00,       // iProcessing");
            sw.WriteLine("0x00,       // bmVideoStandards");
            sw.WriteLine();

            Config_wTotalLength += 0x0D;
            CtrlItf_wTotalLength += 0x0D;

            sw.WriteLine("// ---------- Video Control Output Terminal Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x03,       // bDescriptorSubtype (VC_OUTPUT_TERMINAL)");
            sw.WriteLine("0x{0:X2},       // bTerminalID", UVC_ID_OUTPUT);
            sw.WriteLine("0x01, 0x01, // wTerminalType (TT_STREAMING)");
            sw.WriteLine("0x00,       // bAssocTerminal");
            sw.WriteLine("0x{0:X2},       // bSourceID", UVC_ID_PROCESS);
            sw.WriteLine("0x00,       // iTerminal");
            sw.WriteLine();

            Config_wTotalLength += 0x09;
            CtrlItf_wTotalLength += 0x09;

            // The control total covers header, input terminal, processing unit and output
            // terminal: 13 + 18 + 13 + 9 = 53, patched as "0x35, 0x00," before any endpoint is
            // written.
            SetData(CtrlItf_wTotalLength_Offset, string.Format("{0}", ToCode_UInt16(CtrlItf_wTotalLength)));

            if (uvc.InterruptEndpointEn)
            {
                // Interrupt endpoint 0x88 with 16-byte packets and bInterval 1 at both speeds,
                // followed by the 5-byte class-specific endpoint; only the configuration total
                // grows.
                OutDesc_EndPoint_Interrupt(EndPoint_UVC_VC_Interrupt, 1, 1, 0x0010);

                sw.WriteLine("// ---------- Class-specific VC Interrupt Endpoint Descriptor ----------");
                sw.WriteLine("0x05,       // bLength");
                sw.WriteLine("0x25,       // bDescriptorType (Video Control Endpoint)");
                sw.WriteLine("0x03,       // bDescriptorSubtype (Interrupt)");
                sw.WriteLine("0x10, 0x00, // wMaxPacketSize");
                sw.WriteLine();
                Config_wTotalLength += 0x05;
            }
        }

        /// <summary>
        /// Writes the streaming interface (alternate 0), its input header, and every format with
        /// its frames and optional color matching descriptor, then patches the header's
        /// wTotalLength.
        /// </summary>
        private static void OutDesc_UVC_Stream()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            // With ISO, alternate 0 has no endpoint and the endpoints sit in the alternates
            // written by OutDesc_UVC_ISO. With bulk, the single endpoint follows on this
            // interface.
            sw.WriteLine("0x{0:X2},       // bNumEndpoints", uvc.IsISO ? 0x00 : 0x01);
            sw.WriteLine("0x0E,       // bInterfaceClass (CC_VIDEO)");
            sw.WriteLine("0x02,       // bInterfaceSubClass (SC_VIDEOSTREAMING)");
            sw.WriteLine("0x00,       // bInterfaceProtocol (PC_PROTOCOL_UNDEFINED)");
            sw.WriteLine("0x{0:X2},       // iInterface", iString_UVC);
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region Streaming Interface Inherit Numbers
            itfNum.Uvc_Video_Streaming = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            #region Local Const
            // The input header length is 13 plus one bmaControls byte (bControlSize 1) per format,
            // so 2 formats give 15 (0x0F).
            cntTmp = 0x0D + uvc.formatSet.Count;
            #endregion

            StreamingItf_wTotalLength = 0x0000;
            sw.WriteLine("// ---------- VC-Specific VS Video Input Header Descriptor ----------");
            sw.WriteLine("0x{0:X2},       // bLength", cntTmp);
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x01,       // bDescriptorSubtype (VS_INPUT_HEADER)");
            sw.WriteLine("0x{0:X2},       // bNumFormats", uvc.formatSet.Count);
            StreamingItf_wTotalLength_Offset = GetOffset();
            sw.WriteLine("0x00, 0x00, // wTotalLength");
            // The same address 0x89 is used by the bulk endpoint or by every ISO alternate.
            sw.WriteLine("0x{0:X2},       // bEndpointAddress", EndPoint_UVC_VS);
            sw.WriteLine("0x00,       // bmInfo");
            // Links the stream to output terminal 0x03 of the control interface.
            sw.WriteLine("0x{0:X2},       // bTerminalLink", UVC_ID_OUTPUT);
            sw.WriteLine("0x{0:X2},       // bStillCaptureMethod", uvc.StillCaptureMethod);
            sw.WriteLine("0x00,       // bTriggerSupport (Hardware Triggering not supported)");
            sw.WriteLine("0x00,       // bTriggerUsage (This is ignored if the bTriggerSupport field is zero.)");
            sw.WriteLine("0x01,       // bControlSize");

            for (int idx = 0; idx < uvc.formatSet.Count; idx++)
            {
                sw.WriteLine("0x00,       // bmaControls[{0}] : Video Payload Format {0}", idx + 1);
            }

            sw.WriteLine();
            // The header length counts toward both the configuration and streaming totals.
            Config_wTotalLength += (UInt16)cntTmp;
            StreamingItf_wTotalLength += (UInt16)cntTmp;

            for (int format_cnt = 0; format_cnt < uvc.formatSet.Count; format_cnt++)
            {
                var format = uvc.formatSet[format_cnt];

                // The format index is the list position plus one. H264 and HEVC use frame-based
                // descriptors, MJPEG its own, and every other type the uncompressed layout.
                switch(format.fmtType)
                {
                    case VideoFormat.MJPEG: OutDesc_UVC_Stream_MJPEG(format, format_cnt); break;
                    case VideoFormat.H264: case VideoFormat.HEVC: OutDesc_UVC_Stream_Frame_Based(format, format_cnt); break;
                    default: OutDesc_UVC_Stream_Uncompressed(format, format_cnt); break;
                }

                // A 6-byte color matching descriptor follows the format's frames when enabled; its
                // three enum values are written as bytes along with their descriptions.
                if (format.IsColorMatchingEn)
                {
                    sw.WriteLine("// ------- VS Color Matching Descriptor Descriptor -------");
                    sw.WriteLine("0x06,       // bLength");
                    sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                    sw.WriteLine("0x0D,       // bDescriptorSubtype (VS_COLORFORMAT)");
                    sw.WriteLine("0x{0:X2},       // bColorPrimaries- {1}", (byte)format.bColorPrimaries, format.bColorPrimaries.ToDescription());
                    sw.WriteLine("0x{0:X2},       // bTransferCharacteristics- {1}", (byte)format.bTransferCharacteristics, format.bTransferCharacteristics.ToDescription());
                    sw.WriteLine("0x{0:X2},       // bMatrixCoefficients- {1}", (byte)format.bMatrixCoefficients, format.bMatrixCoefficients.ToDescription());
                    sw.WriteLine();
                    Config_wTotalLength += 0x06;
                    StreamingItf_wTotalLength += 0x06;
                }
            }

            // Written without a trailing comma, so the placeholder's own comma after its second
            // byte stays in place.
            SetData(StreamingItf_wTotalLength_Offset,
                    string.Format("0x{0:X2}, 0x{1:X2}", StreamingItf_wTotalLength.Lsb(), StreamingItf_wTotalLength.Msb()));
        }

        /// <summary>
        /// Tail fields shared by the uncompressed, MJPEG and frame-based format descriptors, all
        /// copied from the format config except bCopyProtect, which is 0.
        /// </summary>
        private static void OutDesc_UVC_Stream_Frame_Common_1(UVC_Format format, int bFormatIndex)
        {
            sw.WriteLine("0x{0:X2},       // bDefaultFrameIndex", format.defaultFrameIndex);
            sw.WriteLine("0x{0:X2},       // bAspectRatioX", format.bAspectRatioX);
            sw.WriteLine("0x{0:X2},       // bAspectRatioY", format.bAspectRatioY);
            sw.WriteLine ("0x{0:X2},       // bmInterlaceFlags", format.bmInterlaceFlags);
            sw.WriteLine("0x00,       // bCopyProtect");
        }

        /// <summary>
        /// Writes the 27-byte uncompressed format descriptor, then one frame descriptor per frame,
        /// adding one StreamInfo entry per frame in write order.
        /// </summary>
        private static void OutDesc_UVC_Stream_Uncompressed(UVC_Format format, int bFormatIndex)
        {
            #region Format
            sw.WriteLine("// ---------- VS Uncompressed Format Type Descriptor ----------");
            sw.WriteLine("0x1B,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x04,       // bDescriptorSubtype (VS_FORMAT_UNCOMPRESSED)");
            sw.WriteLine("0x{0:X2},       // bFormatIndex", bFormatIndex + 1);
            sw.WriteLine("0x{0:X2},       // bNumFrameDescriptors", format.frameSet.Count);
            sw.WriteLine("{0}" + "// guidFormat ({1})", Format_GUID(format.fmtType), format.fmtType.ToString());
            // Bits per pixel come from the same BitAttr table used for the bit rates and frame
            // sizes.
            sw.WriteLine("0x{0:X2},       // bBitsPerPixel ({0} bits)", UvcFromatAttr.BitAttr[(int)format.fmtType]);
            OutDesc_UVC_Stream_Frame_Common_1(format, bFormatIndex);
            sw.WriteLine();

            Config_wTotalLength += 0x1B;
            StreamingItf_wTotalLength += 0x1B;
            #endregion

            #region Frame
            for (int frame_cnt = 0; frame_cnt < format.frameSet.Count; frame_cnt++)
            {
                UInt32 min = 0, max = 0;
                UInt32 factor_BitRate = 0;
                UInt32 factor_dwMaxVideoFrameBufferSize = 0;

                UVC_Frame frame = format.frameSet[frame_cnt];

                #region Format
                sw.WriteLine("// ---------- VS Uncompressed Frame Type Descriptor ----------");
                // Frame bLength is 26 plus 4 per discrete interval, so 3 rates give 38 (0x26).
                // cntTmp carries it to OutDesc_UVC_Stream_Frame_Interval, which adds it to both
                // totals.
                cntTmp = 0x1A + 0x04 * frame.FrameIntervalType;
                sw.WriteLine("0x{0:X2},                   // bLength", cntTmp);
                sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x05,                   // bDescriptorSubtype (VS_FRAME_UNCOMPRESSED)");
                sw.WriteLine("0x{0:X2},                   // bFrameIndex", frame_cnt + 1);
                sw.WriteLine("0x00,                   // bmCapabilities");
                sw.WriteLine("                        //   D0: Still image supported");
                sw.WriteLine("                        //   D1: Fixed frame-rate");
                sw.WriteLine("                        //   D7..2: Reserved, set to 0.");
                // The resolution marker sits right before wWidth, so the looked-up value pairs
                // with this frame's entry.
                sw.WriteLine(Signature_Get_Position_Uvc_Resolution);
                sw.WriteLine("{0}             // wWidth ({1})", ToCode_UInt16(frame.width), frame.width);
                sw.WriteLine("{0}             // wHeight ({1})", ToCode_UInt16(frame.height), frame.height);
                factor_BitRate = Format_GetMinMax(format, frame, ref min, ref max);
                sw.WriteLine("{0} // dwMinBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(min), min, min / 1000f / 1000f / 8f);
                sw.WriteLine("{0} // dwMaxBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(max), max, max / 1000f / 1000f / 8f);
                // Buffer size is one uncompressed frame: 640×480 at 16 bits is 614,400 bytes.
                factor_dwMaxVideoFrameBufferSize = (UInt32)(frame.width * frame.height * UvcFromatAttr.BitAttr[(int)format.fmtType] / 8);
                sw.WriteLine(Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize);
                sw.WriteLine("{0} // dwMaxVideoFrameBufferSize ({1} bytes)", ToCode_UInt32(factor_dwMaxVideoFrameBufferSize), factor_dwMaxVideoFrameBufferSize);

                OutDesc_UVC_Stream_Frame_Interval(format, frame);
                sw.WriteLine();
                #endregion

                // bFormatIndex is passed zero-based; ProbeCommit_AddItem adds one for the table.
                ProbeCommit_AddItem(bFormatIndex, format, frame_cnt, frame, factor_BitRate, (UInt32)(UvcFromatAttr.BitAttr[(int)format.fmtType] / 8));
            }
            #endregion

        }

        /// <summary>
        /// Writes the 11-byte MJPEG format descriptor, which has no GUID or bits-per-pixel field.
        /// Its frames follow as in the uncompressed writer, but with bit rates reduced by the
        /// compression ratios.
        /// </summary>
        private static void OutDesc_UVC_Stream_MJPEG (UVC_Format format, int bFormatIndex)
        {
            #region Format
            sw.WriteLine("// ----- Video Streaming MJPEG Format Type Descriptor ----");
            sw.WriteLine("0x0B,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x06,       // bDescriptorSubtype (VS_FORMAT_MJPEG)");
            sw.WriteLine("0x{0:X2},       // bFormatIndex", bFormatIndex + 1);
            sw.WriteLine("0x{0:X2},       // bNumFrameDescriptors", format.frameSet.Count);
            // bmFlags bit 0 comes from the UVC config's FixedSizeSamples.
            sw.WriteLine("0x{0:X2},       // bmFlags", uvc.FixedSizeSamples ? 0x01 : 0x00);
            sw.WriteLine("            //   D0: FixedSizeSamples. 1 = Yes");
            OutDesc_UVC_Stream_Frame_Common_1(format, bFormatIndex);
            sw.WriteLine();

            Config_wTotalLength += 0x0B;
            StreamingItf_wTotalLength += 0x0B;
            #endregion

            #region Frame
            for (int frame_cnt=0; frame_cnt<format.frameSet.Count; frame_cnt++)
            {
                UInt32 min = 0, max = 0;
                UInt32 factor_BitRate = 0;
                UInt32 factor_dwMaxVideoFrameBufferSize = 0;

                UVC_Frame frame = format.frameSet[frame_cnt];

                #region Frame
                sw.WriteLine("// ----- Video Streaming MJPEG Frame Type Descriptor -----");
                cntTmp = 0x1A + 0x04 * frame.FrameIntervalType;
                sw.WriteLine("0x{0:X2},                   // bLength", cntTmp);
                sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x07,                   // bDescriptorSubtype (VS_FRAME_MJPEG)");
                sw.WriteLine("0x{0:X2},                   // bFrameIndex", frame_cnt + 1);
                sw.WriteLine("0x00,                   // bmCapabilities");
                sw.WriteLine("                        //   D0: Still image supported");
                sw.WriteLine("                        //   D1: Fixed frame-rate");
                sw.WriteLine("                        //   D7..2: Reserved, set to 0.");
                sw.WriteLine(Signature_Get_Position_Uvc_Resolution);
                sw.WriteLine("{0}             // wWidth ({1})", ToCode_UInt16(frame.width), frame.width);
                sw.WriteLine("{0}             // wHeight ({1})", ToCode_UInt16(frame.height), frame.height);
                // The true argument divides the min and max bit rates by the configured
                // compression ratios.
                factor_BitRate = Format_GetMinMax(format, frame, ref min, ref max, true);
                sw.WriteLine("{0} // dwMinBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(min), min, min / 1000f / 1000f / 8f);
                sw.WriteLine("{0} // dwMaxBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(max), max, max / 1000f / 1000f / 8f);
                // The buffer size uses width × height × the bits per pixel configured for MJPEG,
                // without the compression ratios.
                factor_dwMaxVideoFrameBufferSize = (UInt32)(frame.width * frame.height * UvcFromatAttr.BitAttr[(int)format.fmtType] / 8);
                sw.WriteLine(Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize);
                sw.WriteLine("{0} // dwMaxVideoFrameBufferSize ({1} bytes)", ToCode_UInt32(factor_dwMaxVideoFrameBufferSize), factor_dwMaxVideoFrameBufferSize);
                OutDesc_UVC_Stream_Frame_Interval(format, frame);
                sw.WriteLine();
                #endregion

                ProbeCommit_AddItem(bFormatIndex, format, frame_cnt, frame, factor_BitRate, (UInt32)(UvcFromatAttr.BitAttr[(int)format.fmtType] / 8));
            }
            #endregion
        }

        /// <summary>
        /// Writes the 28-byte frame-based format descriptor used for H264 and HEVC, with
        /// bVariableSize set, then its frames.
        /// </summary>
        private static void OutDesc_UVC_Stream_Frame_Based(UVC_Format format, int bFormatIndex)
        {
            #region Format
            sw.WriteLine("// ---------- VS Frame Based Payload Format Type Descriptor ----------");
            sw.WriteLine("0x1C,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x10,       // bDescriptorSubtype (VS_FORMAT_FRAME_BASED)");
            sw.WriteLine("0x{0:X2},       // bFormatIndex", bFormatIndex + 1);
            sw.WriteLine("0x{0:X2},       // bNumFrameDescriptors", format.frameSet.Count);
            sw.WriteLine("{0}" + "// guidFormat ({1})", Format_GUID(format.fmtType), format.fmtType.ToString());
            sw.WriteLine("0x{0:X2},       // bBitsPerPixel ({0} bits)", UvcFromatAttr.BitAttr[(int)format.fmtType]);
            OutDesc_UVC_Stream_Frame_Common_1(format, bFormatIndex);
            sw.WriteLine("0x01,       // bVariableSize- TRUE (1): Variable Size");
            sw.WriteLine();

            Config_wTotalLength += 0x1C;
            StreamingItf_wTotalLength += 0x1C;
            #endregion

            #region Frame
            for (int frame_cnt = 0; frame_cnt < format.frameSet.Count; frame_cnt++)
            {
                UInt32 min = 0, max = 0;
                UInt32 factor_BitRate = 0;

                UVC_Frame frame = format.frameSet[frame_cnt];

                #region Format
                sw.WriteLine("// ---------- VS Frame Based Payload Frame Type Descriptor ----------");
                cntTmp = 0x1A + 0x04 * frame.FrameIntervalType;
                sw.WriteLine("0x{0:X2},                   // bLength", cntTmp);
                sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x11,                   // bDescriptorSubtype (VS_FRAME_FRAME_BASED)");
                sw.WriteLine("0x{0:X2},                   // bFrameIndex", frame_cnt + 1);
                sw.WriteLine("0x00,                   // bmCapabilities");
                sw.WriteLine("                        //   D0: Still image supported");
                sw.WriteLine("                        //   D1: Fixed frame-rate");
                sw.WriteLine("                        //   D7..2: Reserved, set to 0.");
                // Frame-based frames have no dwMaxVideoFrameBufferSize field, but both markers are
                // still written. That way each frame carries one of every marker, and the
                // occurrence index used in GenDescCode stays aligned with streamInfoList.
                sw.WriteLine(Signature_Get_Position_Uvc_Resolution);
                sw.WriteLine(Signature_Get_Position_Uvc_dwMaxVideoFrameBufferSize);
                sw.WriteLine("{0}             // wWidth ({1})", ToCode_UInt16(frame.width), frame.width);
                sw.WriteLine("{0}             // wHeight ({1})", ToCode_UInt16(frame.height), frame.height);
                factor_BitRate = Format_GetMinMax(format, frame, ref min, ref max);
                sw.WriteLine("{0} // dwMinBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(min), min, min / 1000f / 1000f / 8f);
                sw.WriteLine("{0} // dwMaxBitRate ({1} bps -> {2:0.000} MB/s)",
                    ToCode_UInt32(max), max, max / 1000f / 1000f / 8f);
                // The true flag adds dwBytesPerLine (0) after bFrameIntervalType. It takes the 4
                // bytes the buffer-size field uses in the other frame layouts, so 26 + 4n still
                // holds.
                OutDesc_UVC_Stream_Frame_Interval(format, frame, true);
                sw.WriteLine();

                #endregion

                ProbeCommit_AddItem(bFormatIndex, format, frame_cnt, frame, factor_BitRate, (UInt32)(UvcFromatAttr.BitAttr[(int)format.fmtType] / 8));
            }
            #endregion
        }

        /// <summary>
        /// Writes the default interval, the interval count and each discrete interval, then adds
        /// the frame length the caller left in cntTmp to both totals.
        /// </summary>
        private static void OutDesc_UVC_Stream_Frame_Interval(UVC_Format format, UVC_Frame frame, bool IsH264HEVC = false)
        {
            int def = 0;
            UInt32 u32Tmp = 0;

            // defaultFrameInterval is 1-based, so 1 selects FrameInterval[0]. It must lie between
            // 1 and the number of rates, or the index is out of range and the run ends in the
            // catch.
            def = frame.defaultFrameInterval - 1;
            u32Tmp = Format_GetInterval(format, frame, def);
            sw.WriteLine(Signature_Get_Position_Uvc_dwDefaultFrameInterval);
            // The note divides by 10,000, so 333,333 prints as 33.3333 ms.
            sw.WriteLine("{0} // dwDefaultFrameInterval ({1:0.0000} ms -> {2:0.000} fps)",
                ToCode_UInt32(u32Tmp), u32Tmp / 10000f, frame.FrameInterval[def]);
            // A value of 0 would mean continuous; no intervals would then be written, while the
            // frame length stays 26.
            sw.WriteLine("0x{0:X2},                   // bFrameIntervalType", frame.FrameIntervalType);
            sw.WriteLine("                        //   0: Continuous frame interval");
            sw.WriteLine("                        //   1..255: The number of discrete frame intervals supported (n)");
            if (IsH264HEVC)     sw.WriteLine("0x00, 0x00, 0x00, 0x00, // dwBytesPerLine");
            for (int idx = 0; idx < frame.FrameIntervalType; idx++)
            {
                u32Tmp = Format_GetInterval(format, frame, idx);
                // The interval marker precedes only the first entry, giving one occurrence per
                // frame.
                if (idx == 0) sw.WriteLine(Signature_Get_Position_Uvc_dwFrameIntervall);
                sw.WriteLine("{0} // dwFrameInterval[{1}] ({2:0.0000} ms -> {3:0.000} fps)",
                    ToCode_UInt32(u32Tmp), idx + 1, u32Tmp / 10000f, frame.FrameInterval[idx]);
            }

            Config_wTotalLength += (UInt16)cntTmp;
            StreamingItf_wTotalLength += (UInt16)cntTmp;
        }

        /// <summary>
        /// One alternate setting per configured ISO endpoint, numbered from 1, all on the streaming
        /// interface (nInterfaceNumber - 1, since it was already incremented). They add no
        /// interface to the counts, and Is_UAC is false, so no audio marker is written.
        /// </summary>
        private static void OutDesc_UVC_ISO()
        {
            int AltCnt = 0;

            foreach (EP_Isochronous isoEp in uvc.AlternateSet)
            {
                AltCnt ++ ;

                sw.WriteLine("// ---------- Interface Descriptor ----------");
                sw.WriteLine("0x09,       // bLength");
                sw.WriteLine("0x04,       // bDescriptorType");
                sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber - 1);
                sw.WriteLine("0x{0:X2},       // bAlternateSetting", AltCnt);
                sw.WriteLine("0x01,       // bNumEndpoints");
                sw.WriteLine("0x0E,       // bInterfaceClass (CC_VIDEO)");
                sw.WriteLine("0x02,       // bInterfaceSubClass (SC_VIDEOSTREAMING)");
                sw.WriteLine("0x00,       // bInterfaceProtocol (PC_PROTOCOL_UNDEFINED)");
                sw.WriteLine("0x00,       // iInterface");
                sw.WriteLine();
                Config_wTotalLength += 0x09;

                OutDesc_EndPoint_ISO(isoEp, EndPoint_UVC_VS, false);
            }
        }
        #endregion

        #region UVC Info
        /// <summary>
        /// Default frame index and interval for the info table, taken from the first entry added
        /// after ProbeCommit_Init: the format's defaultFrameIndex and that first frame's default
        /// interval.
        /// </summary>
        private static int Def_FrameIndex = 0;
        private static UInt32 Def_FrameInterval = 0;

        // ---------------------- Attention for Arrangement: Interface/Number/Format/Frame/Etc. ---------------
        private static List<StreamInfo> streamInfoList = new List<StreamInfo>();
        // ---------------------- Attention for Arrangement: Interface/Number/Format/Frame/Etc. ---------------

        private static void ProbeCommit_Init()
        {
            // Clears the per-set stream data, so entries and defaults come only from the set being
            // written.
            Def_FrameIndex = 0;
            Def_FrameInterval = 0;
            streamInfoList.Clear();
        }

        /// <summary>
        /// Builds one StreamInfo per frame descriptor: 1-based format and frame indices, the
        /// interval range in 100 ns units, resolution, frame size, and a payload figure.
        /// </summary>
        private static void ProbeCommit_AddItem(int formatIdx, UVC_Format format, int frameIdx, UVC_Frame frame, UInt32 factor_BitRate, UInt32 factor_dwMaxVideoFrameBufferSize)
        {
            double maxInterval = 0.0;
            double minInterval = 0.0;
            UInt32 tmp = 0;

            StreamInfo si = new StreamInfo();

            // Only the first entry after ProbeCommit_Init sets the defaults.
            if (streamInfoList.Count == 0)
            {
                Def_FrameIndex = format.defaultFrameIndex;
                Def_FrameInterval = Format_GetInterval(format, frame, frame.defaultFrameInterval - 1);
            }
            
            for (int idx = 0; idx < frame.FrameIntervalType; idx++)
            {
                tmp = Format_GetInterval(format, frame, idx);

                if (idx == 0)
                {
                    si.bFormatIndex = (byte)(formatIdx + 1);
                    si.bFrameIndex = (byte)(frameIdx + 1);
                    // Min and max are taken over converted intervals. A higher fps gives a smaller
                    // interval, so dwFrameIntervalMin belongs to the highest rate.
                    si.dwFrameIntervalMin = si.dwFrameIntervalMax = Format_GetInterval(format, frame, 0);
                    // minInterval and maxInterval track the raw rates, so maxInterval is the
                    // highest frame rate, which the payload calculation below uses.
                    minInterval = maxInterval = frame.FrameInterval[0];
                }
                else
                {
                    if (frame.FrameInterval[idx] < minInterval) minInterval = frame.FrameInterval[idx];
                    if (frame.FrameInterval[idx] > maxInterval) maxInterval = frame.FrameInterval[idx];
                    if (tmp < si.dwFrameIntervalMin) si.dwFrameIntervalMin = Format_GetInterval(format, frame, idx);
                    if (tmp > si.dwFrameIntervalMax) si.dwFrameIntervalMax = Format_GetInterval(format, frame, idx);
                }
            }

            si.dwWidth = frame.width;
            si.dwHeight = frame.height;
            #region Calculate dwMaxVideoFrameSize & dwMaxPayloadTransferSize
            // Frame size in bytes: width × height × bits per pixel / 8.
            si.dwMaxVideoFrameSize = (UInt32)(frame.width * frame.height * UvcFromatAttr.BitAttr[(int)format.fmtType] / 8);

            if (uvc.IsISO)
            {
                // For ISO the payload is frame bytes × highest rate / 8000, i.e. per 125 µs
                // microframe; 614,400 bytes at 30 fps gives 2,304. H264 and HEVC divide the result
                // by 100, and anything below 1024 is raised to 1024, so 15,552 becomes 155 and
                // then 1024.
                si.dwMaxPayloadTransferSize_UnUsed = (UInt32)(si.dwMaxVideoFrameSize * maxInterval / (8 * 1000));
                if (format.fmtType == VideoFormat.H264 || format.fmtType == VideoFormat.HEVC)
                {
                    si.dwMaxPayloadTransferSize_UnUsed /= 100;
                }
                if (si.dwMaxPayloadTransferSize_UnUsed < 1024) si.dwMaxPayloadTransferSize_UnUsed = 1024;
            }
            else
            {
                // Bulk streams always get the fixed 16384.
                si.dwMaxPayloadTransferSize_UnUsed = MaxPayload_Bulk;
            }
            #endregion

            streamInfoList.Add(si);
        }

        /// <summary>
        /// Builds zero-length placeholder declarations for a combination no set produced. The tag
        /// has the same shape as in ProbeCommit_OutStream, for example "SU3_ISO". USB version enum
        /// value 0 is treated as 2.0 and any other value as 3.0.
        /// </summary>
        private static string ProbeCommit_FillEmpty(bool IsPSide, USB_Version usbVer, bool IsIso)
        {
            string strInfo = "";
            string strTag = string.Format("{0}U{1}_{2}",
                IsPSide ? "P" : "S", (int)usbVer == 0 ? "2" : "3", IsIso ? "ISO" : "BULK");

            strInfo += string.Format("const uint8_t DefVal_bFrameIndex_{0} = 0x00;\n", strTag);
            strInfo += string.Format("const uint32_t DefVal_dwFrameInterval_{0} = 0x00000000;\n", strTag);
            strInfo += string.Format("const uint32_t FormatCount_{0} = 0x00000000;\n", strTag);
            strInfo += string.Format("const uint32_t StreamInfoCount_{0} = 0x00000000;\n", strTag);
            // Zero-length arrays keep the symbol names declared while holding no data.
            strInfo += string.Format("const uint16_t FormatTypeCode_{0}[0];\n", strTag);
            strInfo += string.Format("STREAM_INFO_T StreamInfoSet_{0}[0];\n", strTag);

            return strInfo;
        }

        /// <summary>
        /// Formats the current set's stream data as C declarations: defaults, format and entry
        /// counts, each format's type code, and one STREAM_INFO_T row per frame. The result goes to
        /// the string for this side, version and transfer type, replacing any earlier set of the
        /// same combination.
        /// </summary>
        private static void ProbeCommit_OutStream()
        {
            string strData = "";
            string strInfo = "";
            string strTag = string.Format("{0}U{1}_{2}",
                desc.IsPSide ? "P" : "S", (int)desc.SpecVer == 0 ? "2" : "3", uvc.IsISO ? "ISO" : "BULK");

            // Example output: "const uint8_t DefVal_bFrameIndex_PU3_ISO = 0x01;".
            strInfo += string.Format("const uint8_t DefVal_bFrameIndex_{0} = 0x{1:X2};\n", strTag, Def_FrameIndex);
            strInfo += string.Format("const uint32_t DefVal_dwFrameInterval_{0} = 0x{1:X8};\n", strTag, Def_FrameInterval);
            strInfo += string.Format("const uint32_t FormatCount_{0} = 0x{1:X8};\n", strTag, uvc.formatSet.Count);
            strInfo += string.Format("const uint32_t StreamInfoCount_{0} = 0x{1:X8};\n", strTag, streamInfoList.Count);
            // Braces are doubled in these format strings because string.Format treats single
            // braces as placeholders.
            strInfo += string.Format("const uint16_t FormatTypeCode_{0}[{1}] = {{ ", strTag, uvc.formatSet.Count);
            for (int i=0;i< uvc.formatSet.Count; i++)
            {
                // Each format contributes its fmtType enum value as 4 hex digits, comma-separated,
                // with no comma after the last.
                strInfo += string.Format("0x{1:X4}", uvc.formatSet[i].defaultFrameIndex, (ushort)uvc.formatSet[i].fmtType);
                if (i + 1 < uvc.formatSet.Count)
                {
                    strInfo += ", ";
                }
            }
            strInfo += " };\n";

            strInfo += string.Format("STREAM_INFO_T StreamInfoSet_{0}[{1}] = {{\n", strTag, streamInfoList.Count);

            strData = "";
            for (int i = 0; i < streamInfoList.Count; i++)
            {
                // Row order: format index, frame index, width, height, interval min, interval max,
                // frame size, then the four marker offsets.
                strData += string.Format("    {{ 0x{0:X2},", streamInfoList[i].bFormatIndex);
                strData += string.Format(" 0x{0:X2},", streamInfoList[i].bFrameIndex);
                strData += string.Format(" 0x{0:X4},", streamInfoList[i].dwWidth);
                strData += string.Format(" 0x{0:X4},", streamInfoList[i].dwHeight);
                strData += string.Format(" 0x{0:X8},", (uint)streamInfoList[i].dwFrameIntervalMin);
                strData += string.Format(" 0x{0:X8},", (uint)streamInfoList[i].dwFrameIntervalMax);
                strData += string.Format(" 0x{0:X8},", streamInfoList[i].dwMaxVideoFrameSize);
                strData += string.Format(" 0x{0:X8},", streamInfoList[i].Off_dwResolution);
                strData += string.Format(" 0x{0:X8},", streamInfoList[i].Off_dwMaxVideoFrameBufferSize);
                strData += string.Format(" 0x{0:X8},", streamInfoList[i].Off_dwDefaultFrameInterval);
                strData += string.Format(" 0x{0:X8} }},\n", streamInfoList[i].Off_dwFrameInterval);
            }

            strInfo += strData;
            strInfo += "};\n";

            // Version value 0 counts as 2.0, and the last branch takes every remaining ISO case.
            if (desc.IsPSide)
            {
                if ((int)desc.SpecVer == 0 && !uvc.IsISO) { P_UvcInfo_U2_Bulk = strInfo; }
                else if (desc.SpecVer == USB_Version.Version_30 && !uvc.IsISO) { P_UvcInfo_U3_Bulk = strInfo; }
                else if ((int)desc.SpecVer == 0 && uvc.IsISO) { P_UvcInfo_U2_ISO = strInfo; }
                else { P_UvcInfo_U3_ISO = strInfo; }
            }
            else
            {
                if ((int)desc.SpecVer == 0 && !uvc.IsISO) { S_UvcInfo_U2_Bulk = strInfo; }
                else if (desc.SpecVer == USB_Version.Version_30 && !uvc.IsISO) { S_UvcInfo_U3_Bulk = strInfo; }
                else if ((int)desc.SpecVer == 0 && uvc.IsISO) { S_UvcInfo_U2_ISO = strInfo; }
                else { S_UvcInfo_U3_ISO = strInfo; }
            }
        }
        #endregion

        #region UAC
        /// <summary>
        /// Audio alternate tables per side and USB version, filled by OutDesc_UAC_AltInfo and
        /// replaced by placeholders if still empty at the end.
        /// </summary>
        private static string P_UacInfo_U2 = "";
        private static string P_UacInfo_U3 = "";
        private static string S_UacInfo_U2 = "";
        private static string S_UacInfo_U3 = "";

        /// <summary>
        /// Placeholder for a side and version without audio, for example "UAC_ALT_INFO_T
        /// UacAltSet_PU2[0];".
        /// </summary>
        private static string OutDesc_UAC_AltInfo_Empty(string type)
        {
            string strInfo = "UAC_ALT_INFO_T UacAltSet_" + type + "[0];";
            return strInfo;
        }

        /// <summary>
        /// One row per audio alternate setting, with its channel count and bit resolution. The
        /// three offsets come from index-0 marker lookups and so are the same on every row;
        /// GenDescCode stores them before calling this.
        /// </summary>
        private static void OutDesc_UAC_AltInfo()
        {
            string strData = "";
            string strInfo = "";
            string strTag = string.Format("{0}U{1}",
                desc.IsPSide ? "P" : "S", (int)desc.SpecVer == 0 ? "2" : "3");

            strInfo += string.Format("UAC_ALT_INFO_T UacAltSet_{0}[{1}] = {{\n", strTag, uac.AlternateSet.Count);

            strData = "";
            for (int i = 0; i < uac.AlternateSet.Count; i++)
            {
                // Channels and bit resolution are written as bytes, the offsets as 8 hex digits
                // each.
                strData += string.Format("    {{ 0x{0:X2}, 0x{1:X2}, 0x{2:X8}, 0x{3:X8}, 0x{4:X8} }},\n", uac.AlternateSet[i].NrChannels, uac.AlternateSet[i].BitResolution, uac.Off_bNrChannels, uac.Off_bSubslotSize, uac.Off_bInterval);
            }

            strInfo += strData;
            strInfo += "};";


            // A SpecVer other than 2.0 or 3.0 stores nothing, leaving the placeholder in use.
            if (desc.IsPSide && desc.SpecVer == USB_Version.Version_20) P_UacInfo_U2 = strInfo;
            else if (desc.IsPSide && desc.SpecVer == USB_Version.Version_30) P_UacInfo_U3 = strInfo;
            else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_20) S_UacInfo_U2 = strInfo;
            else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_30) S_UacInfo_U3 = strInfo;
        }

        /// <summary>
        /// Sample-rate tables per side and USB version; only UAC 2.0 sets fill them.
        /// </summary>
        private static string P_UacInfo_SampleRate_U2 = "";
        private static string P_UacInfo_SampleRate_U3 = "";
        private static string S_UacInfo_SampleRate_U2 = "";
        private static string S_UacInfo_SampleRate_U3 = "";

        /// <summary>
        /// Placeholder keeping the 4-byte aligned array name declared when no UAC 2.0 set produced
        /// rates for this combination.
        /// </summary>
        private static string OutDesc_UAC_SampleFreq_Empty(string type)
        {
            string strInfo = "__attribute__((aligned(4))) uint8_t UAC20_SAMPLE_FREQUENCY_RANGE_" + type + "[0];";
            return strInfo;
        }
        /// <summary>
        /// Writes the UAC 2.0 sample-frequency range block from the first SampleFrequencyAltSet
        /// only. Each rate becomes its own subrange with MIN = MAX = rate and RES = 0, after a
        /// two-byte count: 44100 and 48000 give count 0x02, 0x00 and two 12-byte triples. Other UAC
        /// versions store nothing, so the placeholder is used.
        /// </summary>
        private static void OutDesc_UAC_SampleFreq()
        {
            string strData = "";
            string strInfo = "";
            string strTag = string.Format("{0}U{1}",desc.IsPSide ? "P" : "S", (int)desc.SpecVer == 0 ? "2" : "3");

            // strInfo only holds the opening line; it is copied into strData, which collects the
            // rest.
            strInfo = "__attribute__((aligned(4))) uint8_t UAC20_SAMPLE_FREQUENCY_RANGE_" + strTag + "[] = {\n";

            if (uac.SpecVer == UAC_Version.Version_20)
            {
                strData = strInfo;
                // wNumSubRanges is the number of listed rates, in little-endian order.
                strData += string.Format("    {0}\n", ToCode_UInt16((UInt16)uac.SampleFrequencyAltSet[0].SampleFrequency.Count));

                foreach (UInt32 item in uac.SampleFrequencyAltSet[0].SampleFrequency)
                {
                    // The MIN line carries the decimal rate as a note, the next line repeats it as
                    // MAX, and a zero RES follows.
                    strData += string.Format("    {0} // {1}\n", ToCode_UInt32(item), item.ToString());
                    strData += string.Format("    {0}\n", ToCode_UInt32(item));
                    strData += string.Format("    0x00, 0x00, 0x00, 0x00,\n");
                }

                strData += "};";


                if (desc.IsPSide && desc.SpecVer == USB_Version.Version_20) P_UacInfo_SampleRate_U2 = strData;
                else if (desc.IsPSide && desc.SpecVer == USB_Version.Version_30) P_UacInfo_SampleRate_U3 = strData;
                else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_20) S_UacInfo_SampleRate_U2 = strData;
                else if (!desc.IsPSide && desc.SpecVer == USB_Version.Version_30) S_UacInfo_SampleRate_U3 = strData;
            }
        }

        /// <summary>
        /// Loads the set's UAC config and writes the function: IAD, control interface with its
        /// entity graph, and one streaming interface for output 0x40 on endpoint 0x8A. If
        /// Output1En, a second one follows for output 0x41 on 0x8B. The IAD count is then patched
        /// to 2 or 3.
        /// </summary>
        private static void OutDesc_UAC()
        {
            uac = (DescUAC)DescUtil.CFG_LoadConfig(typeof(DescUAC), desc.strPathUAC);

            OutDesc_UAC_IAD();
            OutDesc_UAC_Control();
            OutDesc_UAC_Stream(UAC_ID_OUTPUT, EndPoint_UAC_AS);
            if (uac.Output1En) OutDesc_UAC_Stream(UAC_ID_OUTPUT_1, EndPoint_UAC_AS_1);

            SetData(IDA_bInterfaceCount_Offset, string.Format("0x{0:X2}", IDA_bInterfaceCount));
        }

        private static void OutDesc_UAC_IAD()
        {
            // Reset here, so the patched count covers only this function's interfaces.
            IDA_bInterfaceCount = 0x00;

            sw.WriteLine("// ------------------------------------------------------------------------------------------------");
            sw.WriteLine("// ---------- IAD Descriptor ----------");
            sw.WriteLine("// ------------------------------------------------------------------------------------------------");
            sw.WriteLine("0x08,       // bLength");
            sw.WriteLine("0x0B,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bFirstInterface", nInterfaceNumber);
            // Offset of the count placeholder; OutDesc_UAC overwrites its first 4 characters.
            IDA_bInterfaceCount_Offset = GetOffset();
            sw.WriteLine("0x00,       // bInterfaceCount");
            // The UAC 1.0 IAD uses class 1 with subclass 2 and protocol 0; every other version
            // gets the 2.0 function triple.
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                sw.WriteLine("0x01,       // bFunctionClass (AUDIO)");
                sw.WriteLine("0x02,       // bFunctionSubClass (AUDIOSTREAMING)");
                sw.WriteLine("0x00,       // bFunctionProtocol");
            }
            else
            {
                sw.WriteLine("0x01,       // bFunctionClass (AUDIO_FUNCTION)");
                sw.WriteLine("0x00,       // bFunctionSubClass (FUNCTION_SUBCLASS_UNDEFINED)");
                sw.WriteLine("0x20,       // bFunctionProtocol (AF_VERSION_02_00)");
            }
            
            sw.WriteLine("0x{0:X2},       // iFunction", iString_UAC);
            sw.WriteLine();
            Config_wTotalLength += 0x08;
        }

        /// <summary>
        /// The bLength is 9, or 10 for UAC 1.0 with a second output, and that much is added, while the emitted field set differs by version:
        /// 2.0 adds bCategory and bmControls but drops bInCollection and the interface list.
        /// </summary>
        private static void OutDesc_UAC_InterfaceHeader()
        {
            // Reset here, so the control total covers this header and every entity written after
            // it.
            CtrlItf_wTotalLength = 0x00;
            sw.WriteLine("// ---------- Audio Control Interface Header Descriptor ----------");
            sw.WriteLine("0x{0:X2},       // bLength", (uac.SpecVer == UAC_Version.Version_10 && uac.Output1En) ? 0x0A : 0x09);
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x01,       // bDescriptorSubtype (HEADER)");
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                sw.WriteLine("0x00, 0x01, // bcdADC (1.0)");
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("0x00, 0x02, // bcdADC (2.0)");
                // bCategory is the In_FunCat enum value with its description as a note.
                sw.WriteLine("0x{0:X2},       // bCategory ({1})", (byte)uac.In_FunCat, uac.In_FunCat.ToDescription());
            }
            else if (uac.SpecVer == UAC_Version.Version_30)
            {
                sw.WriteLine("0x00, 0x03, // bcdADC (3.0)");
            }
            // Placeholder patched by OutDesc_UAC_Control after all units and terminals are
            // written.
            CtrlItf_wTotalLength_Offset = GetOffset();
            sw.WriteLine("0x00, 0x00, // wTotalLength");
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                // bInCollection counts the streaming interfaces OutDesc_UAC writes: 2 with
                // Output1En, otherwise 1. Their numbers follow the control interface, because
                // nInterfaceNumber was incremented before this call.
                sw.WriteLine("0x{0:X2},       // bInCollection", uac.Output1En ? 0x02 : 0x01);
                sw.WriteLine("0x{0:X2},       // baInterfaceNr(1)", nInterfaceNumber);
                if (uac.Output1En)
                {
                    sw.WriteLine("0x{0:X2},       // baInterfaceNr(2)", nInterfaceNumber + 1);
                    // The second interface number adds one byte beyond the base 9, matching the
                    // 0x0A bLength.
                    Config_wTotalLength += 0x01;
                    CtrlItf_wTotalLength += 0x01;
                }
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("0x00,       // bmControls");
            }

            sw.WriteLine();
            Config_wTotalLength += 0x09;
            CtrlItf_wTotalLength += 0x09;

        }

        /// <summary>
        /// Only UAC 2.0 has clock source entities; for 1.0 nothing is written, and the clock IDs
        /// passed to the input and output writers are not written either. bmControls 0x07 marks
        /// frequency control host-programmable (bits 1..0 = 3) and validity read-only (bits 3..2 =
        /// 1).
        /// </summary>
        private static void OutDesc_UAC_Clock(byte ID_CLOCK)
        {
            if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("// ---------- Audio Control Clock Source Unit Descriptor ----------");
                sw.WriteLine("0x08,       // bLength");
                sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x0A,       // bDescriptorSubtype (CLOCK_SOURCE)");
                sw.WriteLine("0x{0:X2},       // bClockID", ID_CLOCK);
                sw.WriteLine("0x01,       // bmAttributes (Internal fixed Clock)");
                sw.WriteLine("0x07,       // bmControls");
                sw.WriteLine("0x00,       // bAssocTerminal");
                sw.WriteLine("0x00,       // iClockSource");
                sw.WriteLine();
                Config_wTotalLength += 0x08;
                CtrlItf_wTotalLength += 0x08;
            }
        }

        /// <summary>
        /// Input terminal: 12 bytes for 1.0, or 17 for 2.0, where it also names its clock source.
        /// Both inputs use In_NrChannels, and the terminal type is written little-endian from its
        /// enum value.
        /// </summary>
        private static void OutDesc_UAC_Input(byte ID_INPUT, UAC20_InputTerminal terminalType, byte iTerminal, byte ID_CLOCK)
        {
            sw.WriteLine("// ---------- Audio Control Input Terminal Descriptor ----------");
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                sw.WriteLine("0x0C,       // bLength");
                sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x02,       // bDescriptorSubtype (INPUT_TERMINAL)");
                sw.WriteLine("0x{0:X2},       // bTerminalID", ID_INPUT);
                sw.WriteLine("{0} // wTerminalType ({1})", ToCode_UInt16((UInt16)terminalType), terminalType);
                sw.WriteLine("0x00,       // bAssocTerminal");
                sw.WriteLine("0x{0:X2},       // bNrChannels ({1} channel)", uac.In_NrChannels, uac.In_NrChannels);
                sw.WriteLine("0x00, 0x00, // wChannelConfig: Describes the spatial location of the logical channels.");
                sw.WriteLine("0x00,       // iChannelNames");
                sw.WriteLine("0x{0:X2},       // iTerminal", iTerminal);
                sw.WriteLine();
                Config_wTotalLength += 0x0C;
                CtrlItf_wTotalLength += 0x0C;
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("0x11,                   // bLength");
                sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x02,                   // bDescriptorSubtype (INPUT_TERMINAL)");
                sw.WriteLine("0x{0:X2},                   // bTerminalID", ID_INPUT);
                sw.WriteLine("{0}             // wTerminalType ({1})", ToCode_UInt16((UInt16)terminalType), terminalType);
                sw.WriteLine("0x00,                   // bAssocTerminal");
                sw.WriteLine("0x{0:X2},                   // bCSourceID", ID_CLOCK);
                sw.WriteLine("0x{0:X2},                   // bNrChannels ({1} channel)", uac.In_NrChannels, uac.In_NrChannels);
                sw.WriteLine("0x00, 0x00, 0x00, 0x00, // bmChannelConfig: Describes the spatial location of the logical channels.");
                sw.WriteLine("0x00,                   // iChannelNames");
                sw.WriteLine("0x00, 0x00,             // bmControls");
                sw.WriteLine("0x{0:X2},                   // iTerminal", iTerminal);
                sw.WriteLine();
                Config_wTotalLength += 0x11;
                CtrlItf_wTotalLength += 0x11;
            }
        }

        /// <summary>
        /// Feature unit with mute and/or volume on the master channel only; per-channel controls
        /// are zero. In 1.0 (1-byte controls), one channel writes only the master byte and bLength
        /// 8, while n ≥ 2 channels give 8 + n (2 → 10). In 2.0 (4-byte controls) it is 10 + 4n (2 →
        /// 18, 0x12).
        /// </summary>
        private static void OutDesc_UAC_Feature(byte ID_FEATURE, byte ID_INPUT, byte iFeature, bool MuteCtr, bool VolumeCtr)
        {
            byte BytesCount = 0;
            byte Controls1 = 0;
            UInt32 Controls2 = 0x00;

            sw.WriteLine("// ---------- Audio Control Feature Unit Descriptor ----------");
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                if (uac.In_NrChannels == 1) BytesCount = 8;
                else BytesCount = (byte)(8 + uac.In_NrChannels);
                sw.WriteLine("0x{0:X2},       // bLength", BytesCount);
                sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x06,       // bDescriptorSubtype (FEATURE_UNIT)");
                sw.WriteLine("0x{0:X2},       // bUnitID", ID_FEATURE);
                sw.WriteLine("0x{0:X2},       // bSourceID", ID_INPUT);
                sw.WriteLine("0x01,       // bControlSize");
                Controls1 = 0;
                // UAC 1.0 bit flags: 0x01 mute, 0x02 volume, so both give 0x03.
                if (MuteCtr) Controls1 |= 0x01;
                if (VolumeCtr) Controls1 |= 0x02;
                sw.WriteLine("0x{0:X2},       // bmaControls(0) master channel", Controls1);
                if (uac.In_NrChannels >= 2)
                {
                    for (int i = 0; i < uac.In_NrChannels; i++)
                    {
                        sw.WriteLine("0x00,       // bmaControls({0}) logical channel {0}", i + 1);
                    }
                }
                sw.WriteLine("0x{0:X2},       // iFeature", iFeature);
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                BytesCount = (byte)(10 + uac.In_NrChannels * 4);
                sw.WriteLine("0x{0:X2},                   // bLength", BytesCount);
                sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                sw.WriteLine("0x06,                   // bDescriptorSubtype (FEATURE_UNIT)");
                sw.WriteLine("0x{0:X2},                   // bUnitID", ID_FEATURE);
                sw.WriteLine("0x{0:X2},                   // bSourceID", ID_INPUT);

                Controls2 = 0;
                if (MuteCtr) Controls2 |= 0x03;
                if (VolumeCtr) Controls2 |= 0x0C;

                // The master controls take 4 bytes; mute and volume together give 0x0000000F.
                sw.WriteLine("{0} // bmaControls(0) master channel", ToCode_UInt32(Controls2));
                for (int i = 0; i < uac.In_NrChannels; i++)
                {
                    sw.WriteLine("0x00, 0x00, 0x00, 0x00, // bmaControls({0}) logical channel {0}", i + 1);
                }
                sw.WriteLine("0x{0:X2},                   // iFeature", iFeature);
            }

            sw.WriteLine();
            Config_wTotalLength += BytesCount;
            CtrlItf_wTotalLength += BytesCount;
        }

        /// <summary>
        /// Output terminal of type USB streaming, fed by a feature unit. It is 9 bytes for 1.0 with
        /// bAssocTerminal, or 12 for 2.0, which adds clock source and bmControls.
        /// </summary>
        private static void OutDesc_UAC_Output(byte ID_OUTPUT, byte ID_AssocTerminal, byte ID_FEATURE, byte iTerminal, byte ID_CLOCK)
        {
            sw.WriteLine("// ---------- Audio Control Output Terminal Descriptor ----------");
            if (uac.SpecVer == UAC_Version.Version_10)
                sw.WriteLine("0x09,       // bLength");
            else if (uac.SpecVer == UAC_Version.Version_20)
                sw.WriteLine("0x0C,       // bLength");
            sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
            sw.WriteLine("0x03,       // bDescriptorSubtype (OUTPUT_TERMINAL)");
            sw.WriteLine("0x{0:X2},       // bTerminalID", ID_OUTPUT);
            sw.WriteLine("0x01, 0x01, // wTerminalType (USB Streaming)");
            if(uac.SpecVer == UAC_Version.Version_10)
                sw.WriteLine("0x{0:X2},       // bAssocTerminal", ID_AssocTerminal);
            else if (uac.SpecVer == UAC_Version.Version_20)
                sw.WriteLine("0x00,       // bAssocTerminal");
            sw.WriteLine("0x{0:X2},       // bSourceID", ID_FEATURE);
            if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("0x{0:X2},       // bCSourceID", ID_CLOCK);
                sw.WriteLine("0x00, 0x00, // bmControls");
            }
            sw.WriteLine("0x{0:X2},       // iTerminal", iTerminal);
            sw.WriteLine();

            if (uac.SpecVer == UAC_Version.Version_10)
            {
                Config_wTotalLength += 0x09;
                CtrlItf_wTotalLength += 0x09;
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                Config_wTotalLength += 0x0C;
                CtrlItf_wTotalLength += 0x0C;
            }
        }

        /// <summary>
        /// Mixes feature units 0x30 and 0x31 into one channel as unit 0x50. It is 13 bytes for 1.0,
        /// or 17 for 2.0 with a 4-byte channel config and mixer controls.
        /// </summary>
        private static void OutDesc_UAC_Mixer(byte iMixer)
        {
            if (uac.SpecVer == UAC_Version.Version_10)
            {
                sw.WriteLine("// ---------- Audio Control Mixer Unit Descriptor ----------");
                sw.WriteLine("0x0D,       // bLength");
                sw.WriteLine("0x24,       // bDescriptorType");
                sw.WriteLine("0x04,       // bDescriptorSubtype");
                sw.WriteLine("0x{0:X2},       // bUnitID", UAC_ID_MIXER);
                sw.WriteLine("0x02,       // bNrInPins");
                sw.WriteLine("0x{0:X2},       // baSourceID[1]", UAC_ID_FEATURE);
                sw.WriteLine("0x{0:X2},       // baSourceID[2]", UAC_ID_FEATURE_1);
                sw.WriteLine("0x01,       // bNrChannels");
                sw.WriteLine("0x00, 0x00, // wChannelConfig");
                sw.WriteLine("0x{0:X2},       // iChannelNames", 0x00);
                sw.WriteLine("0x00,       // bmControls");
                sw.WriteLine("0x{0:X2},       // iMixer", iMixer);
                sw.WriteLine();

                Config_wTotalLength += 0x0D;
                CtrlItf_wTotalLength += 0x0D;
            }
            else if (uac.SpecVer == UAC_Version.Version_20)
            {
                sw.WriteLine("// ---------- Audio Control Mixer Unit Descriptor ----------");
                sw.WriteLine("0x11,                   // bLength");
                sw.WriteLine("0x24,                   // bDescriptorType");
                sw.WriteLine("0x04,                   // bDescriptorSubtype");
                sw.WriteLine("0x{0:X2},                   // bUnitID", UAC_ID_MIXER);
                sw.WriteLine("0x02,                   // bNrInPins");
                sw.WriteLine("0x{0:X2},                   // baSourceID[1]", UAC_ID_FEATURE);
                sw.WriteLine("0x{0:X2},                   // baSourceID[2]", UAC_ID_FEATURE_1);
                sw.WriteLine("0x01,                   // bNrChannels");
                sw.WriteLine("0x00, 0x00, 0x00, 0x00, // bmChannelConfig");
                sw.WriteLine("0x{0:X2},                   // iChannelNames", 0x00);
                sw.WriteLine("0x00, 0x00,             // bmMixerControls");
                sw.WriteLine("0x00,                   // bmControls");
                sw.WriteLine("0x{0:X2},                   // iMixer", iMixer);
                sw.WriteLine();

                Config_wTotalLength += 0x11;
                CtrlItf_wTotalLength += 0x11;
            }
        }

        /// <summary>
        /// Writes the audio control interface (no endpoints) and its class-specific graph, then
        /// patches its wTotalLength. With the mixer, both inputs pass through their features into
        /// the mixer, then a mute-only feature 0x32, before output 0x40, all on clock 0x10. With
        /// Output1En there are two independent chains on their own clocks; otherwise one chain.
        /// </summary>
        private static void OutDesc_UAC_Control()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x00,       // bNumEndpoints");
            sw.WriteLine("0x01,       // bInterfaceClass (AUDIO)");
            sw.WriteLine("0x01,       // bInterfaceSubClass (AUDIOCONTROL)");
            if (uac.SpecVer == UAC_Version.Version_10)
                sw.WriteLine("0x00,       // bInterfaceProtocol");
            else
                sw.WriteLine("0x20,       // bInterfaceProtocol (IP_VERSION_02_00)");
            sw.WriteLine("0x{0:X2},       // iInterface", iString_UAC);
            sw.WriteLine();

            Config_wTotalLength += 0x09;

            #region Control Interface Inherit Numbers
            // Records the number for callers through itfNum, then claims it, so the streaming
            // interfaces take the numbers after it.
            itfNum.Uac_Audio_Control = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            // The header comes first so its wTotalLength offset is recorded before the entities
            // are counted.
            OutDesc_UAC_InterfaceHeader();
            OutDesc_UAC_Clock(UAC_ID_CLOCK);
            if (uac.Output1En) OutDesc_UAC_Clock(UAC_ID_CLOCK_1);

            if (uac.MixerEn)
            {
                OutDesc_UAC_Input(UAC_ID_INPUT, uac.In_TerminalType, uac.In_iTerminal, UAC_ID_CLOCK);
                OutDesc_UAC_Input(UAC_ID_INPUT_1, uac.In1_TerminalType, uac.In1_iTerminal, UAC_ID_CLOCK);
                OutDesc_UAC_Feature(UAC_ID_FEATURE, UAC_ID_INPUT, 0x00, true, true);
                OutDesc_UAC_Feature(UAC_ID_FEATURE_1, UAC_ID_INPUT_1, 0x00, true, true);
                OutDesc_UAC_Mixer(0x00);
                // The feature after the mixer has mute only.
                OutDesc_UAC_Feature(UAC_ID_FEATURE_2, UAC_ID_MIXER, 0x00, true, false);
                OutDesc_UAC_Output(UAC_ID_OUTPUT, 0x00, UAC_ID_FEATURE_2, 0x00, UAC_ID_CLOCK);
            }
            else if (uac.Output1En)
            {
                OutDesc_UAC_Input(UAC_ID_INPUT, uac.In_TerminalType, 0x00, UAC_ID_CLOCK);
                OutDesc_UAC_Feature(UAC_ID_FEATURE, UAC_ID_INPUT, 0x00, true, true);
                OutDesc_UAC_Output(UAC_ID_OUTPUT, 0x00, UAC_ID_FEATURE, 0x00, UAC_ID_CLOCK);
                // The second chain uses clock 0x11, which is written above only when Output1En is
                // set.
                OutDesc_UAC_Input(UAC_ID_INPUT_1, uac.In1_TerminalType, 0x00, UAC_ID_CLOCK_1);
                OutDesc_UAC_Feature(UAC_ID_FEATURE_1, UAC_ID_INPUT_1, 0x00, true, true);
                OutDesc_UAC_Output(UAC_ID_OUTPUT_1, 0x00, UAC_ID_FEATURE_1, 0x00, UAC_ID_CLOCK_1);
            }
            else
            {
                OutDesc_UAC_Input(UAC_ID_INPUT, uac.In_TerminalType, 0x00, UAC_ID_CLOCK);
                OutDesc_UAC_Feature(UAC_ID_FEATURE, UAC_ID_INPUT, 0x00, true, true);
                OutDesc_UAC_Output(UAC_ID_OUTPUT, 0x00, UAC_ID_FEATURE, 0x00, UAC_ID_CLOCK);
            }

            // A single 2.0 chain with 2 channels gives header 9 + clock 8 + input 17 + feature 18
            // + output 12 = 64, patched as "0x40, 0x00,".
            SetData(CtrlItf_wTotalLength_Offset, string.Format("{0}", ToCode_UInt16(CtrlItf_wTotalLength)));
        }

        /// <summary>
        /// Writes one streaming interface: a zero-bandwidth alternate 0, then per configured
        /// alternate its interface, general, format type, ISO endpoint and class-specific endpoint
        /// descriptors. All alternates share nInterfaceNumber, which is claimed only after the
        /// loop.
        /// </summary>
        private static void OutDesc_UAC_Stream(byte ID_OUTPUT, byte ID_EP)
        {
            byte Len = 0;

            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x00,       // bNumEndpoints");
            sw.WriteLine("0x01,       // bInterfaceClass (AUDIO)");
            sw.WriteLine("0x02,       // bInterfaceSubClass (AUDIO_STREAMING)");
            if (uac.SpecVer == UAC_Version.Version_10)
                sw.WriteLine("0x00,       // bInterfaceProtocol");
            else if (uac.SpecVer == UAC_Version.Version_20)
                sw.WriteLine("0x20,       // bInterfaceProtocol (IP_VERSION_02_00)");
            sw.WriteLine("0x{0:X2},       // iInterface", iString_UAC);
            sw.WriteLine();

            Config_wTotalLength += 0x09;

            // Alternate jCnt + 1 uses SampleFrequencyAltSet[jCnt] on 1.0, so that list needs an
            // entry per alternate.
            for (int jCnt = 0; jCnt < uac.AlternateSet.Count; jCnt++)
            {
                UAC_Alternate alt = uac.AlternateSet[jCnt];

                sw.WriteLine("// ---------- Interface Descriptor ----------");
                sw.WriteLine("0x09,       // bLength");
                sw.WriteLine("0x04,       // bDescriptorType");
                sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
                sw.WriteLine("0x{0:X2},       // bAlternateSetting", jCnt + 1);
                sw.WriteLine("0x01,       // bNumEndpoints");
                sw.WriteLine("0x01,       // bInterfaceClass (AUDIO)");
                sw.WriteLine("0x02,       // bInterfaceSubClass (AUDIO_STREAMING)");
                if (uac.SpecVer == UAC_Version.Version_10)
                    sw.WriteLine("0x00,       // bInterfaceProtocol");
                else if (uac.SpecVer == UAC_Version.Version_20)
                    sw.WriteLine("0x20,       // bInterfaceProtocol (IP_VERSION_02_00)");
                sw.WriteLine("0x{0:X2},       // iInterface", iString_UAC);
                sw.WriteLine();
                Config_wTotalLength += 0x09;

                sw.WriteLine("// ---------- Audio Streaming Interface Descriptor ----------");
                if (uac.SpecVer == UAC_Version.Version_10)
                {
                    sw.WriteLine("0x07,       // bLength");
                    sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                    sw.WriteLine("0x01,       // bDescriptorSubtype (AS_GENERAL)");
                    // bTerminalLink names the output terminal this stream carries, 0x40 or 0x41.
                    sw.WriteLine("0x{0:X2},       // bTerminalLink", ID_OUTPUT);
                    sw.WriteLine("0x01,       // bDelay (1 frame)");
                    sw.WriteLine("0x01, 0x00, // wFormatTag (PCM)");
                    sw.WriteLine();
                    Config_wTotalLength += 0x07;
                }
                else
                {
                    sw.WriteLine("0x10,                   // bLength");
                    sw.WriteLine("0x24,                   // bDescriptorType (CS_INTERFACE)");
                    sw.WriteLine("0x01,                   // bDescriptorSubtype (AS_GENERAL)");
                    sw.WriteLine("0x{0:X2},                   // bTerminalLink", ID_OUTPUT);
                    sw.WriteLine("0x00,                   // bmControls");
                    sw.WriteLine("0x01,                   // bFormatType (FORMAT_TYPE_I)");
                    sw.WriteLine("0x01, 0x00, 0x00, 0x00, // bmFormats (PCM)");
                    // Its first occurrence is the one GenDescCode looks up.
                    sw.WriteLine(Signature_Get_Position_Uac_NrChannels);
                    sw.WriteLine("0x{0:X2},                   // bNrChannels ({1} channel)", alt.NrChannels, alt.NrChannels);
                    sw.WriteLine("0x00, 0x00, 0x00, 0x00, // bmChannelConfig: Describes the spatial location of the physical channels.");
                    sw.WriteLine("0x00,                   // iChannelNames");
                    sw.WriteLine();
                    Config_wTotalLength += 0x10;
                }

                sw.WriteLine("// ---------- Audio Streaming Format Type Descriptor ----------");
                if (uac.SpecVer == UAC_Version.Version_10)
                {
                    // The 1.0 format type length is 8 plus 3 bytes per discrete rate, so 2 rates
                    // give 14 (0x0E).
                    Len = (byte)(8 + uac.SampleFrequencyAltSet[jCnt].SampleFrequency.Count * 3);
                    sw.WriteLine("0x{0:X2},             // bLength", Len);
                    sw.WriteLine("0x24,             // bDescriptorType (CS_INTERFACE)");
                    sw.WriteLine("0x02,             // bDescriptorSubtype (FORMAT_TYPE)");
                    sw.WriteLine("0x01,             // bFormatType (FORMAT_TYPE_I)");
                    sw.WriteLine("0x{0:X2},             // bNrChannels ({1} channel)", alt.NrChannels, alt.NrChannels);
                    sw.WriteLine("0x{0:X2},             // bSubframeSize ({0})", alt.SubslotSize);
                    sw.WriteLine("0x{0:X2},             // bBitResolution ({0})", alt.BitResolution);
                    sw.WriteLine("0x{0:X2},             // bSamFreqType ({0})", uac.SampleFrequencyAltSet[jCnt].SampleFrequency.Count);
                    int iCnt = 0;
                    foreach (UInt32 item in uac.SampleFrequencyAltSet[jCnt].SampleFrequency)
                    {
                        iCnt ++ ;
                        // Each tSamFreq is three bytes, numbered from 1 in the note.
                        sw.WriteLine("{0} // tSamFreq [{1}] {2} Hz", ToCode_Uint24(item), iCnt, item);
                    }
                    sw.WriteLine();
                    Config_wTotalLength += Len;
                }
                else if (uac.SpecVer == UAC_Version.Version_20)
                {
                    // The 2.0 format type carries no rates; they come from the range table served
                    // for the clock source.
                    sw.WriteLine("0x06,       // bLength");
                    sw.WriteLine("0x24,       // bDescriptorType (CS_INTERFACE)");
                    sw.WriteLine("0x02,       // bDescriptorSubtype (FORMAT_TYPE)");
                    sw.WriteLine("0x01,       // bFormatType (FORMAT_TYPE_I)");
                    sw.WriteLine(Signature_Get_Position_Uac_bSubslotSize);
                    sw.WriteLine("0x{0:X2},       // bSubslotSize ({0})", alt.SubslotSize);
                    sw.WriteLine("0x{0:X2},       // bBitResolution ({0})", alt.BitResolution);
                    sw.WriteLine();
                    Config_wTotalLength += 0x06;
                }


                // Audio 1.0 uses the 9-byte endpoint. Is_UAC is true, so each alternate writes a
                // bInterval marker, though only the first is looked up.
                OutDesc_EndPoint_ISO(alt.EP_ISO, ID_EP, true, uac.SpecVer == UAC_Version.Version_10 ? true : false);

                sw.WriteLine("// ---------- Audio Data Endpoint Descriptor ----------");
                // Class-specific endpoint: 7 bytes on 1.0, or 8 on 2.0, which adds bmControls.
                if (uac.SpecVer == UAC_Version.Version_10)
                    sw.WriteLine("0x07,       // bLength");
                else if (uac.SpecVer == UAC_Version.Version_20)
                    sw.WriteLine("0x08,       // bLength");
                sw.WriteLine("0x25,       // bDescriptorType (CS_ENDPOINT)");
                sw.WriteLine("0x01,       // bDescriptorSubtype (EP_GENERAL)");
                sw.WriteLine("0x{0:X2},       // bmAttributes", alt.AEP_Attributes);
                if (uac.SpecVer == UAC_Version.Version_20)
                {
                    sw.WriteLine("0x{0:X2},       // bmControls", alt.AEP_Controls);
                }
                sw.WriteLine("0x{0:X2},       // bLockDelayUnits", alt.AEP_LockDelayUnits);
                sw.WriteLine("{0} // wLockDelay", ToCode_UInt16(alt.AEP_LockDelay));
                sw.WriteLine();

                if (uac.SpecVer == UAC_Version.Version_10)
                    Config_wTotalLength += 0x07;
                else if (uac.SpecVer == UAC_Version.Version_20)
                    Config_wTotalLength += 0x08;
            }

            #region Stream Interface Number Inherit
            // Claimed after the alternates, since they all carry the number written before this
            // increment.
            itfNum.Uac_Audio_Streaming = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion
        }
        #endregion

        #region HID
        /// <summary>
        /// HID interface with one interrupt IN endpoint 0x88 (16-byte packets, bInterval 1). bcdHID
        /// 0x0111 is written little-endian, and wDescriptorLength 0x56 (86) must equal the size of
        /// the report descriptor the device serves.
        /// </summary>
        private static void OutDesc_HID()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x01,       // bNumEndpoints");
            sw.WriteLine("0x03,       // bInterfaceClass (HID)");
            sw.WriteLine("0x00,       // bInterfaceSubClass");
            sw.WriteLine("0x00,       // bInterfaceProtocol");
            sw.WriteLine("0x00,       // iInterface");
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region HID Interface Inherit Number
            itfNum.Hid = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            sw.WriteLine("// ---------- HID Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x21,       // bDescriptorType (HID Descriptor)");
            sw.WriteLine("0x11, 0x01, // bcdHID");
            sw.WriteLine("0x00,       // bCountryCode");
            sw.WriteLine("0x01,       // bNumDescriptors");
            sw.WriteLine("0x22,       // bDescriptorType (Report)");
            sw.WriteLine("0x56, 0x00, // wDescriptorLength");
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            OutDesc_EndPoint_Interrupt(EndPoint_H_16B_HID, 1, 1, 0x0010);
        }
        #endregion

        #region WinUSB
        /// <summary>
        /// Vendor-specific interface with bulk OUT 0x05 and IN 0x86.
        /// </summary>
        private static void OutDesc_WinUsb()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x02,       // bNumEndpoints");
            sw.WriteLine("0xFF,       // bInterfaceClass (Vendor Specific)");
            sw.WriteLine("0xFF,       // bInterfaceSubClass");
            sw.WriteLine("0xFF,       // bInterfaceProtocol");
            sw.WriteLine("0x{0:X2},       // iInterface", iString_WinUSB);
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region WinUsb Interface Inherit Number
            itfNum.Winusb = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            // Both endpoints use bursts of 16 on USB 3.0.
            OutDesc_EndPoint_Bulk(EndPoint_E_8K_WinUSB_OUT, 0x0F);
            OutDesc_EndPoint_Bulk(EndPoint_F_8K_WinUSB_IN, 0x0F);
        }
        #endregion

        #region MSC
        /// <summary>
        /// Mass storage interface (SCSI transparent, Bulk-Only). The DMA variant records its number
        /// separately and uses endpoints 0x05/0x86 instead of 0x01/0x82.
        /// </summary>
        private static void OutDesc_MSC(bool IsDMA = false)
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x02,       // bNumEndpoints");
            sw.WriteLine("0x08,       // bInterfaceClass (Mass Storage)");
            sw.WriteLine("0x06,       // bInterfaceSubClass (SCSI transparent command set)");
            sw.WriteLine("0x50,       // bInterfaceProtocol (Bulk-Only Transport)");
            sw.WriteLine("0x00,       // iInterface");
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region MSC Interface Inherit Number
            if (IsDMA) itfNum.MscDma = nInterfaceNumber; 
            else       itfNum.Msc    = nInterfaceNumber;
            nInterfaceNumber++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            if (IsDMA)
            {
                OutDesc_EndPoint_Bulk(EndPoint_E_8K_WinUSB_OUT, 0x0F);
                OutDesc_EndPoint_Bulk(EndPoint_F_8K_WinUSB_IN, 0x0F);
            }
            else
            {
                OutDesc_EndPoint_Bulk(EndPoint_A_1K_MSC_OUT, 0x0F);
                OutDesc_EndPoint_Bulk(EndPoint_B_1K_MSC_IN, 0x0F);
            }
        }
        #endregion

        #region HostLink-HID
        /// <summary>
        /// Second HID interface on endpoint 0x87, with 9-byte packets and bInterval 10 at both
        /// speeds; its report descriptor length is 0x72 (114).
        /// </summary>
        private static void OutDesc_HID_HostLink()
        {
            sw.WriteLine("// ---------- Interface Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x04,       // bDescriptorType");
            sw.WriteLine("0x{0:X2},       // bInterfaceNumber", nInterfaceNumber);
            sw.WriteLine("0x00,       // bAlternateSetting");
            sw.WriteLine("0x01,       // bNumEndpoints");
            sw.WriteLine("0x03,       // bInterfaceClass (HID)");
            sw.WriteLine("0x00,       // bInterfaceSubClass");
            sw.WriteLine("0x00,       // bInterfaceProtocol");
            sw.WriteLine("0x00,       // iInterface");
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            #region HID Interface Inherit Number
            itfNum.HidHostLink = nInterfaceNumber;
            nInterfaceNumber ++;
            IDA_bInterfaceCount += 0x01;
            Config_bNumInterfaces += 0x01;
            #endregion

            sw.WriteLine("// ---------- HID Descriptor ----------");
            sw.WriteLine("0x09,       // bLength");
            sw.WriteLine("0x21,       // bDescriptorType (HID Descriptor)");
            sw.WriteLine("0x11, 0x01, // bcdHID");
            sw.WriteLine("0x00,       // bCountryCode");
            sw.WriteLine("0x01,       // bNumDescriptors");
            sw.WriteLine("0x22,       // bDescriptorType (Report)");
            sw.WriteLine("0x72, 0x00, // wDescriptorLength");
            sw.WriteLine();
            Config_wTotalLength += 0x09;

            OutDesc_EndPoint_Interrupt(EndPoint_G_16B_HID_HostLink, 0x0A, 0x0A, 0x0009);
        }
        #endregion
        #endregion

    }
}
