/*
 * Enumerations for in-system programming: bus and register-access path, programming operations,
 * EJ899 access-path and MTP timing options, USB product IDs of EJ899 and EJ732 parts, and
 * file-path slot indices. BusType, IspOp and RegAccType each keep Unknow at 0, the value an unset
 * field holds.
 */
namespace DrateTo.FunIsp;

using DrateTo.Util;

public enum BusType
{
    Unknow,
    USB,
    I2C,
    CC
}

public enum IspOp
{
    Unknow,
    Program,     // Program/Continue In APROM Mode
    Dump,        // Dump/Continue In APROM Mode
    Compare,     // Compare/Continue In APROM Mode
    Erase,       // Erase User/Data In APROM Mode
    ChipErase,   // Erase Chip
    GetFlashInfo,
    TrimData_Read,
    TrimDate_Write,
    GetInfoFromChip,
    GetInfoFromChip_wCheck,
    GetVerFromChip,
    DDC2BI_ISP,
    DDC2BI_VER,
    MultiRead,
    MultiWrite,
    BurstRead,
    BurstWrite,
    FlashProtect,
    FlashUnprotect,
    FlashReadStatusRegister,
}

public enum RegAccType
{
    Unknow,
    USB_Local,
    USB_I2C,
    MCU_I2C,
    USB_CC,
    USB_JLink
}

public enum IspAccPathCfg
{
    None,
    EJ899_EC_EnableUsb,
    EJ899_PMIO_EnableUsb,
}

public enum EJ899_AccPathCfg
{
    EC0_68_6C,
    PMIO_020C_80_42,
    PMIO_020E_D0_22,
}

public enum EJ899_MTP_Program_Timing
{
    Fast,
    Slow
}

/// <summary>
/// Backed by ushort to hold a 16-bit USB product ID; EJPD_PID repeats these numbers except the test
/// ID 0xE0C7.
/// </summary>
public enum EJ899_PID : ushort
{
    [EnumDescription("EJ899 TEST")]
    USB_PID_TEST = 0xE0C7,
    [EnumDescription("EJ899 BillBoard")]
    USB_BillBoard = 0x720A,
    [EnumDescription("EJ899 HID")]
    USB_HID = 0x720B,
    [EnumDescription("EJ899 HID BillBoard")]
    USB_HID_BillBoard = 0x720C,
    [EnumDescription("CyneRo")]
    USB_CyneRo = 0x720D,
}

public enum EJ732_PID : ushort
{
    [EnumDescription("EJ732_HW")]
    USB_HW = 0x7401,
    [EnumDescription("EJ732_Billboard")]
    USB_BillBoard = 0x7402,
    [EnumDescription("EJ732_HID")]
    USB_HID = 0x7403,
    [EnumDescription("EJ732_HID_Billboard")]
    USB_HID_BillBoard = 0x7404
}

/// <summary>
/// Holds the EJ899 and EJ732 IDs together, with the same numbers as EJ899_PID and EJ732_PID, so one
/// cast from a product ID covers both chips.
/// </summary>
public enum EJPD_PID : ushort
{
    // EJ899
    [EnumDescription("EJ899 BillBoard")]
    USB_BillBoard = 0x720A,
    [EnumDescription("EJ899 HID")]
    USB_HID = 0x720B,
    [EnumDescription("EJ899 HID BillBoard")]
    USB_HID_BillBoard = 0x720C,
    [EnumDescription("CyneRo")]
    USB_CyneRo = 0x720D,
    // EJ732
    [EnumDescription("EJ732 HW")]
    EJ732_HW = 0x7401,
    [EnumDescription("EJ732 Billboard")]
    EJ732_Billboard = 0x7402,
    [EnumDescription("EJ732 HID")]
    EJ732_HID = 0x7403,
    [EnumDescription("EJ732 HID Billboard")]
    EJ732_HID_Billboard = 0x7404,
}

/// <summary>
/// HwSetting and FwImage are 0 and 1 here but 2 and 3 in ALRATRO_Isp_FilePathId, so indices from
/// the two lists do not mix.
/// </summary>
public enum Isp_FilePathId
{
    HwSetting,
    FwImage,
    RomCode,
    RomCodeDump,
    PD1,
    PD2,
    Program,
    Dump
}

public enum ALRATRO_Isp_FilePathId
{
    IspImage,
    UserCode,
    HwSetting,
    FwImage,
    DataImage,
    Program,
    Dump
}
