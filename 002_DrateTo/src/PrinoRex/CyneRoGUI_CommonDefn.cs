/*
 * Holds plain data for a USB device's descriptor setup: video frame and stream parameters, encoder
 * QP and GOP values, interface numbers, and UVC and UAC descriptor sets with their formats,
 * frames, alternates and isochronous endpoints. Apart from two constructors and one initializer
 * method, the types carry only public fields with defaults, so callers create them and fill them
 * in directly. UsbDescList collects UsbDesc entries alongside path, setting and schema strings.
 * DescStrSet, DescUVC and DescUAC inherit a generated GUID string from DescItf. UvcFromatAttr adds
 * two static tables keyed by the integer value of VideoFormat, and every caller shares them.
 */
using Be.Windows.Forms;

using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using XPTable.Models;
using Console = System.Console;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// This is the only constructor, and it assigns all three fields, so the initial values 0, 0
    /// and 60 never survive construction.
    /// </summary>
    public class FrameInfo
    {
        public ushort width = 0;
        public ushort height = 0;
        public ushort frameRate = 60;
        public FrameInfo(ushort width, ushort height, ushort frameRate)
        {
            this.width = width;
            this.height = height;
            this.frameRate = frameRate;
        }
    }

    public class StreamInfo
    {
        public Byte bFormatIndex = 0;
        public Byte bFrameIndex = 0;
        public uint dwWidth = 0, dwHeight = 0;
        /// <summary>
        /// These two interval fields are double rather than uint, so fractional values are kept.
        /// </summary>
        public double dwFrameIntervalMax = 0, dwFrameIntervalMin = 0;
        public uint dwMaxVideoFrameSize = 0;
        public uint dwMaxPayloadTransferSize_UnUsed = 0;
        public uint Off_dwResolution = 0;
        public uint Off_dwMaxVideoFrameBufferSize = 0;
        public uint Off_dwDefaultFrameInterval = 0;
        public uint Off_dwFrameInterval = 0;
    }

    /// <summary>
    /// The QP fields are bytes (0 to 255) and the GOP sizes are ushorts (0 to 65535). The _U2 set
    /// mirrors the first five QP fields with a separate value for each codec.
    /// </summary>
    public class EncodeCfg
    {
        public ushort usWidth = 0;
        public ushort usHeight = 0;
        
        public ushort GOP_Size_HEVC = 0;
        public ushort GOP_Size_H264 = 0;
        
        public byte QP_HEVC_I = 0;
        public byte QP_HEVC_P = 0;
        public byte QP_H264_I = 0;
        public byte QP_H264_P = 0;
        public byte QP_MJPEG = 0;

        public byte QP_HEVC_I_U2 = 0;
        public byte QP_HEVC_P_U2 = 0;
        public byte QP_H264_I_U2 = 0;
        public byte QP_H264_P_U2 = 0;
        public byte QP_MJPEG_U2 = 0;
    }

    public class UsbInterfaceNum
    {
        public byte Uvc_Video_Control;
        public byte Uvc_Video_Streaming;
        public byte Uac_Audio_Control;
        public byte Uac_Audio_Streaming;
        public byte Hid;
        public byte Winusb;
        public byte Msc;
        public byte MscDma;
        public byte HidHostLink;
        public byte R0;
        public byte R1;
        /// <summary>
        /// Sets all eleven interface numbers to 255, the largest byte value. Without this call
        /// every field stays 0, the default for byte, and that cannot be told apart from a real
        /// interface number 0.
        /// </summary>
        public void Initiate()
        {
            Uvc_Video_Control = 255;
            Uvc_Video_Streaming = 255;
            Uac_Audio_Control = 255;
            Uac_Audio_Streaming = 255;
            Hid = 255;
            Winusb = 255;
            Msc= 255;
            MscDma = 255;
            HidHostLink= 255;
            R0 = 255;
            R1= 255;
        }
    }

    /// <summary>
    /// The string fields start as empty strings rather than null, so they can be read or compared
    /// without a null check until a caller assigns null.
    /// </summary>
    public class UsbDescList
    {
        public string CfgVer = "";
        public string P_VID = "";
        public string P_PID = "";
        public string P_BcdDevice = "";
        public string S_VID = "";
        public string S_PID = "";
        public string S_BcdDevice = "";

        public string PathString_P_U2 = "";
        public string PathString_P_U3 = "";
        public string PathString_S_U2 = "";
        public string PathString_S_U3 = "";

        public string PathEncCfgSet = "";

        public UAC_Version UacVer = UAC_Version.Version_20;
        public bool UvcTransferMode = true;

        public string DdrConfig = "";
        public Byte VideoDetectionTime = 0;
        public string EDIDSetting = "";
        public string HDMISetting = "";

        public string Schema = "";

        public string SchemaUSB = "";
        public string SchemaAUD = "";
        public string SchemaVDO = "";

        /// <summary>
        /// Starts as an empty list, so callers add to it without creating it first.
        /// </summary>
        public List<UsbDesc> UsbDescSet = new List<UsbDesc>();
    }

    public class UsbDesc
    {
        /// <summary>
        /// Each new instance draws a fresh GUID and stores it as an upper-case string. Two
        /// separately created descriptors therefore never share an id unless a caller copies one
        /// value over the other.
        /// </summary>
        public string GUID = System.Guid.NewGuid().ToString().ToUpper();
        public TagType TagType = TagType.TAG_DESC_CONFIG_P_U2_UAC10_BULK;
        public string Name = "";
        public USB_Version SpecVer = USB_Version.Version_20;
        public int MaxPower = 500;
        public bool bSelfPowered = false;
        public bool bRemoteWakeup = false;
        public bool IsPSide = true;
        public bool EnUVC = false;
        public bool EnUAC = false;
        public bool EnHID = false;
        public bool EnWinUSB = false;
        public bool EnMSC = false;
        public bool EnMSC_DMA = false;
        public bool EnHID_HostLink = false;
        // Path String
        public string strPathUVC = "";
        public string strPathUAC = "";
    }

    public class DescItf
    {
        /// <summary>
        /// Every derived descriptor set (strings, UVC, UAC) gets its own upper-case GUID string
        /// when it is constructed.
        /// </summary>
        public string GUID = System.Guid.NewGuid().ToString().ToUpper();
    }

    public class EncCfgSet
    {
        public List<EncodeCfg> DataSet = new List<EncodeCfg>();
    }

    // String Descriptor Set
    public class DescStrSet : DescItf
    {
        public List<DescString> DataSet = new List<DescString>();
    }
    public class DescString
    {
        public Byte Index = 0;
        public string Value = "";
    }

    //UVC Descriptor Set
    public class DescUVC : DescItf
    {
        public UVC_Version SpecVer = UVC_Version.Version_10;
        /// <summary>
        /// 125000000 is 125 MHz when read as hertz.
        /// </summary>
        public uint u32ClockFreq = 125000000;
        public Byte StillCaptureMethod = 0;
        public bool InterruptEndpointEn = false;
        public bool IsISO = false;
        public List<EP_Isochronous> AlternateSet = new List<EP_Isochronous>();

        public List<UVC_Format> formatSet = new List<UVC_Format>();

        // Global Setting
        public bool FixedSizeSamples = true;
        // Compress Setting
        public ushort CompressionRatioMin = 1;
        /// <summary>
        /// The default compression ratio range runs from 1 to 50 inclusive of both bounds as
        /// stored. Nothing here checks that the minimum stays below the maximum.
        /// </summary>
        public ushort CompressionRatioMax = 50;
    }

    public class UVC_Format
    {
        public int defaultFrameIndex = 0x1;

        public VideoFormat fmtType;
        public List<UVC_Frame> frameSet = new List<UVC_Frame>();
        public Byte bAspectRatioX = 0;
        public Byte bAspectRatioY = 0;
        public Byte bmInterlaceFlags = 0;
        public bool IsColorMatchingEn = false;
        public UVC15_ColorMatching_ColorPrimaries bColorPrimaries = UVC15_ColorMatching_ColorPrimaries.Unspecified;
        public UVC15_ColorMatching_TransferCharacteristics bTransferCharacteristics = UVC15_ColorMatching_TransferCharacteristics.Unspecified;
        public UVC15_ColorMatching_MatrixCoefficients bMatrixCoefficients = UVC15_ColorMatching_MatrixCoefficients.Unspecified;
    }

    public class UVC_Frame
    {
        public ushort width = 0;
        public ushort height = 0;
        public int FrameIntervalType = 0x1;
        public int defaultFrameInterval = 0x1;
        /// <summary>
        /// The array has a fixed length of 10. Writing index 10 or beyond throws
        /// IndexOutOfRangeException, whatever FrameIntervalType says.
        /// </summary>
        public double[] FrameInterval = new double[10];
    }

    //UAC Descriptor Set
    public class DescUAC : DescItf
    {
        /// <summary>
        /// The In_ fields and the In1_ fields form two parallel groups, each with its own function
        /// category, terminal type, channel count and terminal string index.
        /// </summary>
        public UAC_Version SpecVer = UAC_Version.Version_20;
        public bool MixerEn = false;
        public bool Output1En = false;

        public UAC20_FunctionCategory In1_FunCat = UAC20_FunctionCategory.ProAudio;

        public List<UAC_Alternate> AlternateSet = new List<UAC_Alternate>();
        public List<UAC_SampleFrequencyAlt> SampleFrequencyAltSet = new List<UAC_SampleFrequencyAlt>();

        public uint Off_bNrChannels;
        public uint Off_bSubslotSize;
        public uint Off_bInterval ;

        public UAC20_FunctionCategory In_FunCat = UAC20_FunctionCategory.ProAudio;
        public UAC20_InputTerminal In_TerminalType = UAC20_InputTerminal.Microphone;
        public Byte In_NrChannels = 1;
        public Byte In_iTerminal = 0;

        public UAC20_InputTerminal In1_TerminalType = UAC20_InputTerminal.Microphone;
        public Byte In1_NrChannels = 1;
        public Byte In1_iTerminal = 0;
    }

    public class UAC_Alternate
    {
        public Byte NrChannels = 0x2;
        /// <summary>
        /// With the defaults, a subslot of 2 bytes gives 2 × 8 = 16 bits, which matches
        /// BitResolution 0x10 = 16.
        /// </summary>
        public Byte SubslotSize = 0x02;
        public Byte BitResolution = 0x10;
        /// <summary>
        /// Each alternate creates its own endpoint object, so changing one alternate's endpoint
        /// leaves the others untouched.
        /// </summary>
        public EP_Isochronous EP_ISO = new EP_Isochronous();
        public Byte AEP_Attributes = 0x0;
        public Byte AEP_Controls = 0x0;
        public Byte AEP_LockDelayUnits = 0x00;
        public ushort AEP_LockDelay = 0x0000;
        
    }

    public class UAC_SampleFrequencyAlt
    {
        /// <summary>
        /// Holds one list of sample frequencies. DescUAC keeps one such list per entry in
        /// SampleFrequencyAltSet.
        /// </summary>
        public List<uint> SampleFrequency = new List<uint>();
    }

    public class EP_Isochronous
    {
        /// <summary>
        /// 0x200 is 512 bytes, and SS_BytesPerInterval below starts at the same 512.
        /// </summary>
        public ushort MaxPacketSize = 0x200;
        public Byte AdditionalTransaction = 0x00;
        public Byte Interval = 0x01;

        public Byte SS_MaxBurst = 0x00;
        public Byte SS_Attributes_Mult = 0x00;
        public ushort SS_BytesPerInterval = 0x200;
    }

    public class UvcFromatAttr
    {
        public UvcFromatAttr()
        {
        }

        /// <summary>
        /// These tables are static and mutable, so a change made through one caller is seen by
        /// every other. MJPEG appears only in BitAttr, which means an indexer lookup of MJPEG in
        /// GuidAttr throws KeyNotFoundException.
        /// </summary>
        static public Dictionary<int, Guid> GuidAttr = new Dictionary<int, Guid>() {
        /// Non-compressed Formats
	    { (int)VideoFormat.RGB24_DS, Guid.Parse("E436EB7D-524F-11CE-9F53-0020AF0BA770")},
        { (int)VideoFormat.ARGB32_DS, Guid.Parse("773C9AC0-3274-11D0-B724-00AA006C1A01")},
        { (int)VideoFormat.A2R10G10B10, Guid.Parse("2F8BB76D-B644-4550-ACF3-D30CAA65D5C5")},
        /// Uncompressed Formats
        { (int)VideoFormat.AYUV, Guid.Parse("56555941-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.YUY2, Guid.Parse("32595559-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.UYVY, Guid.Parse("59565955-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.YVYU, Guid.Parse("55595659-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.NV12, Guid.Parse("3231564E-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.NV21, Guid.Parse("3132564E-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.M420, Guid.Parse("3032344D-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.Y410, Guid.Parse("30313459-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.Y210, Guid.Parse("30313259-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.P010, Guid.Parse("30313050-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.Y41P, Guid.Parse("50313459-0000-0010-8000-00AA00389B71")},
        /// Compressed Formats
        { (int)VideoFormat.H264, Guid.Parse("34363248-0000-0010-8000-00AA00389B71")},
        { (int)VideoFormat.HEVC, Guid.Parse("43564548-0000-0010-8000-00AA00389B71")},
        };
        /// <summary>
        /// Holds a bit count for each format. For the uncompressed entries this is the per-pixel
        /// size: for example, YUY2 at 16 bits over 1920 × 1080 gives 1920 × 1080 × 16 / 8 =
        /// 4,147,200 bytes. MJPEG, H264 and HEVC all carry 16.
        /// </summary>
        static public Dictionary<int, int> BitAttr = new Dictionary<int, int>() {
        /// Non-compressed Formats
	    { (int)VideoFormat.RGB24_DS, 24 },
        { (int)VideoFormat.ARGB32_DS, 32 },
        { (int)VideoFormat.A2R10G10B10, 32 },
        /// Uncompressed Formats
        { (int)VideoFormat.AYUV, 32 },
        { (int)VideoFormat.YUY2, 16 },
        { (int)VideoFormat.UYVY, 16 },
        { (int)VideoFormat.YVYU, 16 },
        { (int)VideoFormat.NV12, 12 },
        { (int)VideoFormat.NV21, 12 },
        { (int)VideoFormat.M420, 12 },
        { (int)VideoFormat.Y410, 32 },
        { (int)VideoFormat.Y210, 32 },
        { (int)VideoFormat.P010, 24 },
        { (int)VideoFormat.Y41P, 12 },
        /// Compressed Formats
        { (int)VideoFormat.MJPEG, 16 },
        { (int)VideoFormat.H264, 16 },
        { (int)VideoFormat.HEVC, 16 },
        };
    }
}
