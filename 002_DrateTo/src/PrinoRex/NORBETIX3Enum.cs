/*
 * Enumerations for the UVC and UAC device tools: versions, bench and task choices, stream and OSD
 * formats, access paths and data kinds, numbered tags for descriptors and code variables, UAC 2.0
 * and UVC 1.5 code tables, video formats, USB descriptor types and ffplay format names. Several
 * numbering schemes pack a kind, a port, a speed and a transfer type into one hex value.
 */
namespace DrateTo.PrinoRex;

using DrateTo.Util;

public enum USB_Version
{
    [EnumDescription("2.0")]
    Version_20,
    [EnumDescription("3.0")]
    Version_30,
}

/// <summary>
/// Each value is the version as two hex digits, major then minor, e.g. 2.0 is 0x20; USB_Version and
/// UVC_Version count from 0 instead, so only this type's values read as the version.
/// </summary>
public enum UAC_Version
{
    [EnumDescription("1.0")]
    Version_10 = 0x10,
    [EnumDescription("2.0")]
    Version_20 = 0x20,
    [EnumDescription("3.0")]
    Version_30 = 0x30,
}

/// <summary>
/// Implicit 0, 1 and 2, with the version text in the description, e.g. Version_15 is 2 and shows
/// 1.5.
/// </summary>
public enum UVC_Version
{
    [EnumDescription("1.0")]
    Version_10,
    [EnumDescription("1.1")]
    Version_11,
    [EnumDescription("1.5")]
    Version_15,
}

/// <summary>
/// Same members in the same order as BenchTask, so a value casts between them unchanged. The order
/// is speed first, then P or S, so U2_S is 1 while the S_U2 tags end in 3.
/// </summary>
public enum BenchAV
{
    U2_P,
    U2_S,
    U3_P,
    U3_S,
}

public enum BenchTask
{
    U2_P,
    U2_S,
    U3_P,
    U3_S,
}

internal enum TaskT0
{
    Idle,
    GetFrame,
    Run_HEVC,
    Run_H264,
    Run_MJPEG,
}

/// <summary>
/// Shares its name with the public TaskType in DrateTo.FunEmarker; code importing both namespaces
/// must qualify it.
/// </summary>
internal enum TaskType
{
    Idle,
    AccessTest,
    ReadWrite,
    DecodeUsbTrace,
}

public enum ALRATRO_format
{
    rgb24,
    yuy2,
    yuv444,
}

public enum ALRATRO_OSD
{
    RGB,
    YUV444,
    YUV422,
}

public enum ALRATRO_OSD_ColorDepth
{
    _8B,
    _10B,
    RX0,
    RX1,
}

public enum ALRATRO_USB_ROS
{
    Undefined,
    [EnumDescription("Low Speed")]
    LowSpeed,
    [EnumDescription("Full Speed")]
    FullSpeed,
    [EnumDescription("High Speed")]
    HighSpeed,
    [EnumDescription("Super Speed")]
    SuperSpeed
}

public enum PathType
{
    I2C,
    USB,
    SPI,
}

public enum DataType
{
    Desc,
    RawFile,
    HexFile,
    CodeVar,
}

/// <summary>
/// Each tag is a 32-bit value whose top hex digit gives its kind: 1 for descriptor blocks, 2 for
/// the raw file, 3 for code variables.
/// </summary>
public enum TagType
{
    /// <summary>
    /// Device and string tags end in 1 to 4 for P_U2, P_U3, S_U2 and S_U3; a string tag is its
    /// device tag plus 0x100, e.g. S_U2 device 0x10000003 and string 0x10000103.
    /// </summary>
    TAG_DESC_DEVICE_P_U2 = 0x10000001,
    TAG_DESC_DEVICE_P_U3 = 0x10000002,
    TAG_DESC_DEVICE_S_U2 = 0x10000003,
    TAG_DESC_DEVICE_S_U3 = 0x10000004,

    TAG_DESC_STRING_P_U2 = 0x10000101,
    TAG_DESC_STRING_P_U3 = 0x10000102,
    TAG_DESC_STRING_S_U2 = 0x10000103,
    TAG_DESC_STRING_S_U3 = 0x10000104,

    /// <summary>
    /// Config tags hold the port and speed in 0x00X00000, X from 1 to 4 for P_U2, P_U3, S_U2, S_U3,
    /// and in the low byte the UAC major version as high nibble with 1 for bulk or 2 for ISO as low
    /// nibble, so S_U3_UAC20_ISO is 0x10400000 + 0x22 = 0x10400022.
    /// </summary>
    [EnumDescription("P_U2_UAC10_BULK")] TAG_DESC_CONFIG_P_U2_UAC10_BULK = 0x10100011,
    [EnumDescription("P_U3_UAC10_BULK")] TAG_DESC_CONFIG_P_U3_UAC10_BULK = 0x10200011,
    [EnumDescription("S_U2_UAC10_BULK")] TAG_DESC_CONFIG_S_U2_UAC10_BULK = 0x10300011,
    [EnumDescription("S_U3_UAC10_BULK")] TAG_DESC_CONFIG_S_U3_UAC10_BULK = 0x10400011,

    [EnumDescription("P_U2_UAC10_ISO")] TAG_DESC_CONFIG_P_U2_UAC10_ISO = 0x10100012,
    [EnumDescription("P_U3_UAC10_ISO")] TAG_DESC_CONFIG_P_U3_UAC10_ISO = 0x10200012,
    [EnumDescription("S_U2_UAC10_ISO")] TAG_DESC_CONFIG_S_U2_UAC10_ISO = 0x10300012,
    [EnumDescription("S_U3_UAC10_ISO")] TAG_DESC_CONFIG_S_U3_UAC10_ISO = 0x10400012,

    [EnumDescription("P_U2_UAC20_BULK")] TAG_DESC_CONFIG_P_U2_UAC20_BULK = 0x10100021,
    [EnumDescription("P_U3_UAC20_BULK")] TAG_DESC_CONFIG_P_U3_UAC20_BULK = 0x10200021,
    [EnumDescription("S_U2_UAC20_BULK")] TAG_DESC_CONFIG_S_U2_UAC20_BULK = 0x10300021,
    [EnumDescription("S_U3_UAC20_BULK")] TAG_DESC_CONFIG_S_U3_UAC20_BULK = 0x10400021,

    [EnumDescription("P_U2_UAC20_ISO")] TAG_DESC_CONFIG_P_U2_UAC20_ISO = 0x10100022,
    [EnumDescription("P_U3_UAC20_ISO")] TAG_DESC_CONFIG_P_U3_UAC20_ISO = 0x10200022,
    [EnumDescription("S_U2_UAC20_ISO")] TAG_DESC_CONFIG_S_U2_UAC20_ISO = 0x10300022,
    [EnumDescription("S_U3_UAC20_ISO")] TAG_DESC_CONFIG_S_U3_UAC20_ISO = 0x10400022,

    TAG_RAW_FILE = 0x20000000,
    /// <summary>
    /// TAG_CODE_START and TAG_CODE_END bound the code-variable range; each code tag below lies
    /// inside it, the highest being 0x30021000 + 0x3000 = 0x30024000.
    /// </summary>
    TAG_CODE_START = 0x30000000,
    // Code Variable
    #region TAG_CODE
    TAG_CODE_END = 0x30FFFFFE,
    /// <summary>
    /// With no value of its own it takes TAG_CODE_END + 1, 0x30FFFFFF, the one code tag above the
    /// range.
    /// </summary>
    TAG_CODE_,

    // -- UVC Section
    TAG_CODE_USB_ITF_NUM_PU2 = 0x30021000,
    TAG_CODE_USB_ITF_NUM_PU3 = 0x30022000,
    TAG_CODE_USB_ITF_NUM_SU2 = 0x30023000,
    TAG_CODE_USB_ITF_NUM_SU3 = 0x30024000,

    /// <summary>
    /// Each UVC block starts at 0x3000X000, X from 1 to 4 for PU2, PU3, SU2 and SU3, plus 0x100 for
    /// ISO; its six members take offsets 0 to 5, e.g. TAG_CODE_StreamInfoSet_PU2_ISO is 0x30001100
    /// + 5 = 0x30001105.
    /// </summary>
    TAG_CODE_DefVal_bFrameIndex_PU2_BULK = 0x30001000,
    TAG_CODE_DefVal_dwFrameInterval_PU2_BULK,
    TAG_CODE_FormatCount_PU2_BULK,
    TAG_CODE_StreamInfoCount_PU2_BULK,
    TAG_CODE_FormatTypeCode_PU2_BULK,
    TAG_CODE_StreamInfoSet_PU2_BULK,

    TAG_CODE_DefVal_bFrameIndex_PU3_BULK = 0x30002000,
    TAG_CODE_DefVal_dwFrameInterval_PU3_BULK,
    TAG_CODE_FormatCount_PU3_BULK,
    TAG_CODE_StreamInfoCount_PU3_BULK,
    TAG_CODE_FormatTypeCode_PU3_BULK,
    TAG_CODE_StreamInfoSet_PU3_BULK,

    TAG_CODE_DefVal_bFrameIndex_PU2_ISO = 0x30001100,
    TAG_CODE_DefVal_dwFrameInterval_PU2_ISO,
    TAG_CODE_FormatCount_PU2_ISO,
    TAG_CODE_StreamInfoCount_PU2_ISO,
    TAG_CODE_FormatTypeCode_PU2_ISO,
    TAG_CODE_StreamInfoSet_PU2_ISO,

    TAG_CODE_DefVal_bFrameIndex_PU3_ISO = 0x30002100,
    TAG_CODE_DefVal_dwFrameInterval_PU3_ISO,
    TAG_CODE_FormatCount_PU3_ISO,
    TAG_CODE_StreamInfoCount_PU3_ISO,
    TAG_CODE_FormatTypeCode_PU3_ISO,
    TAG_CODE_StreamInfoSet_PU3_ISO,

    TAG_CODE_DefVal_bFrameIndex_SU2_BULK = 0x30003000,
    TAG_CODE_DefVal_dwFrameInterval_SU2_BULK,
    TAG_CODE_FormatCount_SU2_BULK,
    TAG_CODE_StreamInfoCount_SU2_BULK,
    TAG_CODE_FormatTypeCode_SU2_BULK,
    TAG_CODE_StreamInfoSet_SU2_BULK,

    TAG_CODE_DefVal_bFrameIndex_SU3_BULK = 0x30004000,
    TAG_CODE_DefVal_dwFrameInterval_SU3_BULK,
    TAG_CODE_FormatCount_SU3_BULK,
    TAG_CODE_StreamInfoCount_SU3_BULK,
    TAG_CODE_FormatTypeCode_SU3_BULK,
    TAG_CODE_StreamInfoSet_SU3_BULK,

    TAG_CODE_DefVal_bFrameIndex_SU2_ISO = 0x30003100,
    TAG_CODE_DefVal_dwFrameInterval_SU2_ISO,
    TAG_CODE_FormatCount_SU2_ISO,
    TAG_CODE_StreamInfoCount_SU2_ISO,
    TAG_CODE_FormatTypeCode_SU2_ISO,
    TAG_CODE_StreamInfoSet_SU2_ISO,

    TAG_CODE_DefVal_bFrameIndex_SU3_ISO = 0x30004100,
    TAG_CODE_DefVal_dwFrameInterval_SU3_ISO,
    TAG_CODE_FormatCount_SU3_ISO,
    TAG_CODE_StreamInfoCount_SU3_ISO,
    TAG_CODE_FormatTypeCode_SU3_ISO,
    TAG_CODE_StreamInfoSet_SU3_ISO,

    // -- UAC Section
    TAG_CODE_UacAltSet_PU2 = 0x30011000,
    TAG_CODE_UacAltSet_PU3 = 0x30012000,
    TAG_CODE_UacAltSet_SU2 = 0x30013000,
    TAG_CODE_UacAltSet_SU3 = 0x30014000,
    /// <summary>
    /// Each sample-frequency-range tag is the matching alternate-setting tag plus 1, e.g. SU2
    /// 0x30013000 gives 0x30013001, inside the 0x3001X000 UAC group.
    /// </summary>
    TAG_CODE_UAC20_SAMPLE_FREQUENCY_RANGE_PU2 = 0x30011001,
    TAG_CODE_UAC20_SAMPLE_FREQUENCY_RANGE_PU3 = 0x30012001,
    TAG_CODE_UAC20_SAMPLE_FREQUENCY_RANGE_SU2 = 0x30013001,
    TAG_CODE_UAC20_SAMPLE_FREQUENCY_RANGE_SU3 = 0x30014001,
    #endregion
}

public enum Config_Version
{
    Y20240114
}

public enum DescType
{
    String,
    UVC,
    UAC
}

/// <summary>
/// Categories run 0 to 12 without gaps, then Other jumps to 0xFF.
/// </summary>
public enum UAC20_FunctionCategory
{
    FunctionSubclassUndefined = 0,
    DesktopSpeaker = 1,
    HomeTheater = 2,
    Microphone = 3,
    Headset = 4,
    Telephone = 5,
    Converter = 6,
    VoiceSoundRecorder = 7,
    IoBox = 8,
    MusicalInstrument = 9,
    ProAudio = 10,
    AudioVideo = 11,
    ControlPanel = 12,
    Other = 0xFF,
}

// UAC20 page 107
public enum UAC20_InputTerminal
{
    InputUndefined = 0x0200,
    Microphone = 0x0201,
    DesktopMicrophone = 0x0202,
    PersonalMicrophone = 0x0203,
    OmniDirectionalMicrophone = 0x0204,
    MicrophoneArray = 0x0205,
    ProcessingMicrophoneArray = 0x0206,

    /// <summary>
    /// Connector and interface terminals use 0x06xx, while the microphone kinds above use 0x02xx.
    /// </summary>
    AnalogConnector = 0x0601,
    DigitalAudioInterface = 0x0602,
    LineConnector = 0x0603,
    LegacyAudioConnector = 0x0604,
    SPDIFInterface = 0x0605,
    _1394_DA_Stream = 0x0606,
    _1394_DV_StreamSoundtrack = 0x0607,
    ADAT_Lightpipe_UAC20 = 0x0608,
    TDIF_UAC20 = 0x0609,
    MADI_UAC20 = 0x060A,
}

/// <summary>
/// Each description starts with the numeric value and marks the default; here it is BT_709 (1), as
/// in the transfer table, while the matrix table marks SMPTE_170M (4).
/// </summary>
public enum UVC15_ColorMatching_ColorPrimaries
{
    [EnumDescription("0: Unspecified")]
    Unspecified = 0,
    [EnumDescription("1: BT.709, sRGB (default)")]
    BT_709 = 1,
    [EnumDescription("2: BT.470-2 (M)")]
    BT_470_2_M = 2,
    [EnumDescription("3: BT.470-2 (B, G)")]
    BT_470_2_B_G = 3,
    [EnumDescription("4: SMPTE 170M")]
    SMPTE_170M = 4,
    [EnumDescription("5: SMPTE 240M")]
    SMPTE_240M = 5,
}

public enum UVC15_ColorMatching_TransferCharacteristics
{
    [EnumDescription("0: Unspecified")]
    Unspecified = 0,
    [EnumDescription("1: BT.709 (default)")]
    BT_709 = 1,
    [EnumDescription("2: BT.470-2 M")]
    BT_470_2_M = 2,
    [EnumDescription("3: BT.470-2 B, G")]
    BT_470_2_B_G = 3,
    [EnumDescription("4: SMPTE 170M")]
    SMPTE_170M = 4,
    [EnumDescription("5: SMPTE 240M")]
    SMPTE_240M = 5,
    [EnumDescription("6: Linear (V = Lc)")]
    Linear = 6,
    [EnumDescription("7: sRGB (very similar to BT.709)")]
    sRGB = 7,
}

public enum UVC15_ColorMatching_MatrixCoefficients
{
    [EnumDescription("0: Unspecified")]
    Unspecified = 0,
    [EnumDescription("1: BT.709")]
    BT_709 = 1,
    [EnumDescription("2: FCC")]
    FCC = 2,
    [EnumDescription("3: BT.470-2 B, G")]
    BT_470_2_B_G = 3,
    [EnumDescription("4: SMPTE 170M (BT.601, default)")]
    SMPTE_170M = 4,
    [EnumDescription("5: SMPTE 240M")]
    SMPTE_240M = 5,
}

/// <summary>
/// The top hex digit groups the formats, 0x1 RGB, 0x2 YUV, 0x3 compressed; YUV descriptions give
/// the chroma subsampling, while RGB24_DS and ARGB32_DS carry hex text instead.
/// </summary>
public enum VideoFormat
{
    [EnumDescription("0x00000014")]RGB24_DS = 0x1001,
    [EnumDescription("0x00000015")]ARGB32_DS = 0x1002,
    [EnumDescription("ARGB")]A2R10G10B10 = 0x1003,
    //
    [EnumDescription("4:4:4")]AYUV = 0x2001,
    [EnumDescription("4:2:2")]YUY2 = 0x2002,
    [EnumDescription("4:2:2")]UYVY = 0x2003,
    [EnumDescription("4:2:2")]YVYU = 0x2004,
    //
    [EnumDescription("4:2:0")]NV12 = 0x2005,
    [EnumDescription("4:2:0")]NV21 = 0x2006,
    [EnumDescription("4:2:0")]M420 = 0x2007,
    //
    [EnumDescription("4:4:4")]Y410 = 0x2008,
    [EnumDescription("4:2:2")]Y210 = 0x2009,
    [EnumDescription("4:2:0")]P010 = 0x200A,
    [EnumDescription("4:1:1")]Y41P = 0x200B,
    //
    MJPEG = 0x3001,
    H264 = 0x3002,
    HEVC = 0x3003,
}

/// <summary>
/// Values equal VideoFormat MJPEG, H264 and HEVC, 0x3001 to 0x3003, so a cast between the two keeps
/// the codec; the descriptions are lowercase names, with h265 for HEVC.
/// </summary>
public enum FW_DEF_ALG
{
    [EnumDescription("mjpeg")]
    FMT_MJPEG = 0x3001,
    [EnumDescription("h264")]
    FMT_H264 = 0x3002,
    [EnumDescription("h265")]
    FMT_HEVC = 0x3003,
}

/// <summary>
/// Values are the USB standard descriptor type codes, e.g. 0x05 for an endpoint and 0x30 for the
/// SuperSpeed endpoint companion.
/// </summary>
public enum DescriptorTypes
{
    DEVICE = 0x01,
    CONFIGURATION = 0x02,
    STRING = 0x03,
    INTERFACE = 0x04,
    ENDPOINT = 0x05,
    INTERFACE_POWER = 0x08,
    OTG = 0x09,
    DEBUG = 0x0A,
    INTERFACE_ASSOCIATION = 0x0B,
    BOS = 0x0F,
    DEVICE_CAPABILITY = 0x10,
    SUPERSPEED_USB_ENDPOINT_COMPANION = 0x30,
    SUPERSPEEDPLUS_ISOCHRONOUS_ENDPOINT_COMPANION = 0x31
}


public enum ffplay_pixel_format
{
    hevc,
    nv12,
    p016le,
    mjpeg,
    yuyv422,
    rgb24,
    yuv444p,
}
