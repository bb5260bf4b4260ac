#region using

using System;
using System.CodeDom.Compiler;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
#endregion

namespace DrateTo.Util;

#region enumerations

public enum ChecksumAlg
{
    ByteAcc,

    CRC16_ARC,

    CRC16_MODBUS,

    CRC32,
}

public enum CyneRoStateChanges
{
    HwSettingID,

    SensorChangeID
}

[Flags]
public enum BitFlags
{
    Bit0 = 0x01,

    Bit1 = 0x02,

    Bit2 = 0x04,

    Bit3 = 0x08,

    Bit4 = 0x10,

    Bit5 = 0x20,

    Bit6 = 0x40,

    Bit7 = 0x80,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum EJ899_I2cAddr
{
    C0 = 0,

    C4,

    C8,

    CC,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum EJ899_AccPath
{
    [XmlEnum("USB_[EJ899]")]
    USB_EJ899 = 0,

    [XmlEnum("USB_[EJ899]_I2C0_[EJ899]")]
    USB_EJ899_I2C0_EJ899 = 1,

    [XmlEnum("USB_[KIT]")]
    USB_KIT = 2,

    [XmlEnum("USB_[KIT]_I2C0_[EJ899]")]
    USB_KIT_I2C0_EJ899 = 3,

    [XmlEnum("USB_[KIT]_I2C0_[EJ899]_I2C1_[EJ899]")]
    USB_KIT_I2C0_EJ899_I2C1_EJ899 = 4,

    [XmlEnum("USB_[KIT]_CC_[EJ899]")]
    USB_KIT_CC_EJ899 = 5,

    [XmlEnum("PMIO0_[EC]_I2C0_[EJ899]")]
    PMIO0_EC_I2C0_EJ899 = 6,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum EJ732_AccPath
{
    [XmlEnum("USB_[EJ732]")]
    USB_EJ732 = 0,

    [XmlEnum("USB_[EJ732]_I2C_[EJ732]")]
    USB_EJ732_I2C_EJ732 = 1,

    [XmlEnum("USB_[EJ732]_CC_[eMarker]")]
    USB_EJ732_CC_eMarker = 2,

    [XmlEnum("USB_[KIT]_I2C_[EJ732]")]
    USB_KIT_I2C_EJ732 = 3,

    [XmlEnum("USB_[KIT]_I2C_[EJ732]_I2C_[EJ732]")]
    USB_KIT_I2C_EJ732_I2C_EJ732 = 4,

    [XmlEnum("USB_[KIT]_CC_[EJ732]")]
    USB_KIT_CC_EJ732 = 5,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum ALRATRO_AccPath
{
    [XmlEnum("USB_[EJ]")]
    USB_EJ = 0,

    [XmlEnum("USB_[EJ]_I2C")]
    USB_EJ_I2C,

    [XmlEnum("USB_[KIT]_I2C_[EJ]")]
    USB_KIT_I2C_EJ,

    [XmlEnum("USB_[JLINK]_SWD_[EJ]")]
    USB_JLINK_SWD_EJ,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum ChipType
{
    EJ899,
    EJ732,
    EJPD,
    ALRATRO,
    Saturn,
    RegAddr_1,
    RegAddr_2,
    RegAddr_4,
    SPI_Flash,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum RegType
{
    Addr1,

    Addr2,

    Addr4,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum IspType
{
    Online = 0,

    Offline,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum ImageType
{
    Full = 0,

    ISP,

    UserCode,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum FlashType
{
    MTP = 0,

    SPI,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum EJ732_ImageType
{
    RAW = 0,

    FULL_PD1,

    FULL_PD1_PD2,

    PD1,

    PD1_PD2,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(AnonymousType = true)]
public enum HwCfgSearchType
{
    Clean = 0,

    Template = 1,

    Profile = 2,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(AnonymousType = true)]
public enum BasicConfigWindowState
{
    Normal = 0,

    Minimized = 1,

    Maximized = 2,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
[XmlType(AnonymousType = true)]
public enum BasicConfigDefaultDir
{
    RestoreDirectory = 0,
    CyneRo = 1,
    Desktop = 2,
    UserDefine = 3,
}

[GeneratedCode("xsd", "4.8.3928.0")]
[Serializable]
public enum EepromType
{
    _24C01,
    _24C02,
    _24C04,
    _24C08,
    _24C16,
    _24C32,
    _24C64,
}

public enum I2CM_Type
{
    None = 0,
    Index_Data_EC0,
    EC_RAM,
}

#endregion

#region Gui Event types

public enum CyneRoEvent
{
    LoadConfig,

    SaveConfig,

    ConfigChange
}

#endregion

#region Power Delivery

public enum SpecRevision
{
    /// <summary>
    /// implied by the absence
    /// </summary>
    [EnumDescription("1.0")]
    Revision10 = 0,

    [EnumDescription("2.0")]
    Revision20,

    [EnumDescription("3.0")]
    Revision30,

    [EnumDescription("rsv")]
    Reserved,
}

public enum PortDataRole
{
    [EnumDescription("UFP")]
    UFP = 0,

    [EnumDescription("DFP")]
    DFP,
}

public enum PortPowerRole
{
    [EnumDescription("Sink")]
    Sink = 0,

    [EnumDescription("Source")]
    Source,
}

public enum MsgType
{
    None,

    ControlMessage,

    DataMessage,

    ExtendedMessage,
}

public enum ControlMessage
{
    GoodCRC = 1,

    GotoMin = 2,

    Accept = 3,

    Reject = 4,

    Ping = 5,

    PS_RDY = 6,

    Get_Source_Cap = 7,

    Get_Sink_Cap = 8,

    DR_Swap = 9,

    PR_Swap = 10,

    VCONN_Swap = 11,

    Wait = 12,

    Soft_Reset = 13,

    Not_Supported = 16,

    Get_Source_Cap_Extended = 17,

    Get_Status = 18,

    FR_Swap = 19,

    Get_PPS_Status = 20,

    Get_Country_Codes = 21,
}

public enum DataMessage
{
    Source_Capabilities = 0x1,

    Request = 0x2,

    BIST = 0x3,

    Sink_Capabilities = 0x4,

    Battery_Status = 0x5,

    Alert = 0x6,

    Get_Country_Info = 0x7,

    Vendor_Defined = 0xF  // 15
}

public enum ExtendedMessage
{
    Source_Capabilities_Extended = 0x1,

    Status = 0x2,

    Get_Battery_Cap = 0x3,

    Get_Battery_Status = 0x4,

    Battery_Capabilities = 0x5,

    Get_Manufacturer_Info = 0x6,

    Manufacturer_Info = 0x7,

    Security_Request = 0x8,

    Security_Response = 0x9,

    Firmware_Update_Request = 0xA,

    Firmware_Update_Response = 0xB,

    PPS_Status = 0xC,

    Country_Info = 0xD,

    Country_Codes = 0xE
}

public enum BIST_Type_20
{
    [EnumDescription("BIST Receiver Mode")]
    BistReceiverMode = 0,

    [EnumDescription("BIST Transmit Mode")]
    BistTransmitMode = 1,

    [EnumDescription("Returned BIST Counters")]
    ReturnedBistCounters = 2,

    [EnumDescription("BIST Carrier Mode 0")]
    BistCarrierMode0 = 3,

    [EnumDescription("BIST Carrier Mode 1")]
    BistCarrierMode1 = 4,

    [EnumDescription("BIST Carrier Mode 2")]
    BistCarrierMode2 = 5,

    [EnumDescription("BIST Carrier Mode 3")]
    BistCarrierMode3 = 6,

    [EnumDescription("BIST Eye Pattern")]
    BistEyePattern = 7,

    [EnumDescription("BIST Test Data")]
    BistTestData = 8,
}

public enum BIST_Type_30
{
    [EnumDescription("BIST Carrier Mode")]
    BistCarrierMode = 5,

    [EnumDescription("BIST Test Data")]
    BistTestData = 8,
}

public enum Kcode
{
    Err = -1,
    Sync1 = 0,
    Sync2,
    Sync3,
    RST1,
    RST2,
    EOP,
}

public enum FastRoleSwap_RequiredUsbTypeCCurrent
{
    [EnumDescription("Fast Swap not supported (default)")]
    FastSwapNotSupported = 0,

    [EnumDescription("Default USB Power")]
    DefaultUsbPower = 1,

    [EnumDescription("1.5A @ 5V")]
    TypeC_15A_5V = 2,

    [EnumDescription("3.0A @ 5V")]
    TypeC_30A_5V = 3,
}

public enum PowerDataObject_Type
{
    [EnumDescription("Fixed supply (Vmin = Vmax)")]
    FixedSupply = 0,

    [EnumDescription("Battery")]
    Battery = 1,

    [EnumDescription("Variable Supply (non-Battery)")]
    VariableSupply = 2,

    [EnumDescription("Augmented Power Data Object (APDO)")]
    AugmentedPowerDataObject = 3,
}

public enum RequestDataObject_Type
{
    [EnumDescription("None")]
    None = 0,

    [EnumDescription("Fixed and Variable")]
    FixedAndVar = 1,

    [EnumDescription("Battery")]
    Battery = 2,

    [EnumDescription("Programmable")]
    Programmable = 3,
}

public enum Structured_VDM_Version
{
    [EnumDescription("Version 1.0")]
    Version_10 = 0,

    [EnumDescription("Version 2.0")]
    Version_20,
}

public enum CablePlug
{
    [EnumDescription("DFP or UFP")]
    Dfp_Ufp = 0,

    [EnumDescription("CablePlug")]
    CablePlug = 1,
}

#endregion

#region others

public enum FilePathId_RomUpdate
{
    Offline_Kit = 0,
    Offline_Target,
}

public enum EventType
{
    [EnumDescription("BMC Message")]
    BmcMessage = 0,

    [EnumDescription("GPIO")]
    Gpio,

    [EnumDescription("CC State")]
    CcState,

    [EnumDescription("ADC")]
    Adc,

    [EnumDescription("Buffer Full Event")]
    IntBufferFull,
}

public enum EventSubType
{
    [EnumDescription("")]
    None = 0,

    [EnumDescription("SRC")]
    PdSrc = 1,

    [EnumDescription("SNK")]
    PdSnk = 2,

    [EnumDescription("Cable")]
    PdCable = 3,

    [EnumDescription("Initiator")]
    VdmReq = 4,

    [EnumDescription("Responder")]
    VdmRsp = 5,

    [EnumDescription("Request")]
    SecurityReq = 6,

    [EnumDescription("Response")]
    SecurityRsp = 7,

    [EnumDescription("Request")]
    FwUpdReq = 8,

    [EnumDescription("Response")]
    FwUpdRsp = 9,

    [EnumDescription("")]
    GoodCrc = 10,

    [EnumDescription("Reset")]
    Reset = 11,

    [EnumDescription("Error")]
    Error = 12,

    [EnumDescription("")]
    CcState = 13,

    [EnumDescription("")]
    Adc = 14,

    [EnumDescription("")]
    Gpio = 15,
}

public enum OS_Version
{
    None,

    Windows_95,

    Windows_98,

    Windows_Me,

    Windows_NT,

    Windows_2000,

    Windows_XP,

    Windows_Vista,

    Windows_7,

    Windows_8,

    Windows_10,
}

#endregion

#region Vendor defined message

/// <summary>
/// Vendor ID
/// </summary>
public enum SVID
{
    [EnumDescription("PD SID")]
    PD_SID = 0xFF00,

    [EnumDescription("Display Port")]
    DisplayPort = 0xFF01,

    [EnumDescription("MHL")]
    MHL = 0xFF02,

    [EnumDescription("Thunderbolt 3")]
    Thunderbolt3 = 0xFF03,

    [EnumDescription("HDMI")]
    HDMI = 0xFF04,
}

#endregion

#region others

public enum Svdm20_ProductType_DFP
{
    [EnumDescription("000b - Undefined")]
    Undefined = 0,

    [EnumDescription("001b - PDUSB Hubs")]
    PDUSB_Hub,

    [EnumDescription("010b - PDUSB Host")]
    PDUSB_Host,

    [EnumDescription("011b - Power Brick")]
    Power_Brick,

    [EnumDescription("100b - Alternate Mode Controller (AMC)")]
    Alternate_Mode_Controller,
}

public enum Svdm_AMA_UsbSuperSpeedSignalingSupport
{
    [EnumDescription("000b = [USB 2.0] only")]
    Usb20 = 0,

    [EnumDescription("001b = [USB 3.1] Gen1 and USB 2.0")]
    Usb31_Gen1_Usb20,

    [EnumDescription("010b = [USB 3.1] Gen1, Gen2 and USB 2.0")]
    Usb31_Gen1_Gen2_Usb20,

    [EnumDescription("011b = [USB 2.0] billboard only")]
    Billboard_Only = 3,
}

public enum Svdm_ActiveCable_UsbSuperSpeedSignalingSupport
{
    [EnumDescription("000b = [USB 2.0] only")]
    Usb20 = 0,

    [EnumDescription("001b = [USB 3.1] Gen1")]
    Usb31_Gen1,

    [EnumDescription("010b = [USB 3.1] Gen1 and Gen2")]
    Usb31_Gen1_Gen2,
}

public enum SourcePerspective
{
    [EnumDescription("None")]
    none = -1,

    /// <summary>
    /// Nothing attached
    /// </summary>
    [EnumDescription("Nothing attached")]
    open = 0,

    /// <summary>
    /// Sink attached
    /// </summary>
    [EnumDescription("Sink attached")]
    sink,

    /// <summary>
    /// Powered cable without Sink attached
    /// </summary>
    [EnumDescription("Powered cable without Sink attached")]
    pwredCableWoSink,

    /// <summary>
    /// Powered cable with Sink or VCONN-powered Accessory attached
    /// </summary>
    [EnumDescription("Powered cable with Sink or VCONN-powered Accessory attached")]
    pwredCableWiSink,

    /// <summary>
    /// Debug Accessory Mode attached
    /// </summary>
    [EnumDescription("Debug Accessory Mode attached")]
    debugAcc,

    /// <summary>
    /// Audio Adapter Accessory Mode attached
    /// </summary>
    [EnumDescription("Audio Adapter Accessory Mode attached")]
    audioAcc,
}

public enum RpValue
{
    Reserved,

    Rp_Default,

    Rp_15A,

    Rp_30A,
}

public enum JpegMarker
{
    [EnumDescription("Start of Frame")]
    SOF0 = 0xC0,    // 1100 0000

    [EnumDescription("Difine Huffman Table")]
    DHT = 0xC4,    // 1100 0100

    [EnumDescription("Start of Image")]
    SOI = 0xD8,    // 1101 1000

    [EnumDescription("End of Image")]
    EOI = 0xD9,

    [EnumDescription("Start of Scan")]
    SOS = 0xDA,

    [EnumDescription("Quantization Table")]
    DQT = 0xDB,

    [EnumDescription("Application 0")]
    APP0 = 0xE0,

    [EnumDescription("Application 1")]
    APP1 = 0xE1,

    [EnumDescription("Application 2")]
    APP2 = 0xE2,

    [EnumDescription("Application 3")]
    APP3 = 0xE3,

    [EnumDescription("Application 4")]
    APP4 = 0xE4,

    [EnumDescription("Application 5")]
    APP5 = 0xE5,

    [EnumDescription("Comment")]
    COM = 0xFE,
}

public enum NAL_UNIT_Type_H264
{
    SLICE_NON_IDR = 1,  // Coded slice of a non-IDR picture

    SLICE_DPA = 2,

    SLICE_DPB = 3,

    SLICE_DPC = 4,

    SLICE_IDR = 5,  // Coded slice of an IDR picture

    SEI = 6,

    SPS = 7,

    PPS = 8,

    ACCESS_UNIT_DELIMITER = 9,

    END_OF_SEQUENCE = 10,

    END_OF_STREAM = 11,

    FILLER_DATA = 12,

    SPS_EXTENSION = 13,

    PREFIX_NAL_UNIT = 14,

    SUBSET_SPS = 15,

    DPS = 16,

    SLICE_AUX = 17,

    SLICE_EXT = 18,

    SLICE_EXT_DEPTH_3D = 19,
}

#endregion

#region used to import a unmanaged dlls

internal struct SIZE
{
    public int cx;
    public int cy;
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct BLENDFUNCTION
{
    public byte BlendOp;

    public byte BlendFlags;

    public byte SourceConstantAlpha;

    public byte AlphaFormat;
}

public struct LOGBRUSH
{
    public uint lbStyle;

    public uint lbColor;

    public uint lbHatch;
}

internal struct MSG
{
    public nint hwnd;

    public int message;

    public nint wParam;

    public nint lParam;

    public int time;

    public int pt_x;

    public int pt_y;
}

internal struct POINT
{
    public int x;

    public int y;
}

internal struct PAINTSTRUCT
{
    public nint hdc;

    public int fErase;

    public System.Drawing.Rectangle rcPaint;

    public int fRestore;

    public int fIncUpdate;

    public int Reserved1;

    public int Reserved2;

    public int Reserved3;

    public int Reserved4;

    public int Reserved5;

    public int Reserved6;

    public int Reserved7;

    public int Reserved8;
}

internal struct RECT
{
    public int left;

    public int top;

    public int right;

    public int bottom;
}

public enum RotationType
{
    Clockwise = 1,

    CounterClockwise = -1,
}

#endregion

[Flags]
public enum StateChangeOptions
{
    Update = 0x01,
    Notify = 0x02,
    UpdateAndNotify = Update | Notify,
}

public interface IPropagator
{
    void Process(StateChange stateChange);

    void Process(StateChange stateChange, StateChangeOptions options);

    void Process(StateChange stateChange, StateChangeOptions options, IPropagator sender);

    void AddDependent(IPropagator dependent, bool biDirectional);

    void RemoveDependent(IPropagator dependent, bool biDirectional);

    void RemoveAllDependents(bool biDirectional);
}

public enum SnkCc
{
    [EnumDescription("-")]
    none = -1,

    /// <summary>
    /// DUT is DFP
    /// </summary>
    [EnumDescription("Open")]
    open = 0,

    /// <summary>
    /// DUT is DFP
    /// </summary>
    [EnumDescription("SNK.Default")]
    def,

    /// <summary>
    /// DUT is DFP
    /// </summary>
    [EnumDescription("SNK.Power1.5")]
    v15,

    /// <summary>
    /// DUT is DFP
    /// </summary>
    [EnumDescription("SNK.Power3.0")]
    v30,
}

public enum Sop
{
    [EnumDescription("unknown")]
    unknown = -1,

    [EnumDescription("sop")]
    SOP = 0,

    [EnumDescription("sop'")]
    SOP_P,

    [EnumDescription("sop\"")]
    SOP_Dp,

    [EnumDescription("sop'_dbg")]
    SOP_P_Dbg,

    [EnumDescription("sop\"_dbg")]
    SOP_Dp_Dbg,

    [EnumDescription("Hard Reset")]
    HardReset,

    [EnumDescription("Cable Reset")]
    CableReset,
}
