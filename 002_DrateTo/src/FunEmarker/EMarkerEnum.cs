namespace DrateTo.FunEmarker;

using DrateTo.Util;

/// <summary>
/// Values are 3-bit codes, and 0b001, 0b010, 0b101 and 0b111 have no member.
/// </summary>
public enum SOP1_ProductType
{
    [EnumDescription("Not a Cable Plug/VPD")]
    Not_a_Cable_Plug = 0b000,
    [EnumDescription("Passive Cable")]
    Passive_Cable = 0b011,
    [EnumDescription("Active Cable")]
    Active_Cable = 0b100,
    [EnumDescription("VCONN-Powered USB Device (VPD)")]
    VCONN_Powered_USB_Device_VPD = 0b110,
}

public enum PD_EVT
{
    SOP_TBT = 0x12,     // Discover_SVID
    SOP_DP_CE_NEAR = 0x13,  // Discover_Modes
    SOP_DP_D_NEAR = 0x15,   // DisplayPort Configure
}

public enum FunType
{
    [EnumDescription("MTP / OTP Update")]
    BinUpdate,
    [EnumDescription("Serial Number")]
    SerialNumber,
    [EnumDescription("EJ903")]
    EJ903
}

public enum EJ9x3_AccessPath
{
    CC,
    I2C
}

public enum EJ9x3_ChipType
{
    [EnumDescription("MTP - EJ903C, EJ903W")]
    Poseidon,
    [EnumDescription("OTP - EJ913D, EJ903U")]
    Hestia
}

public enum Action_EJ9x3
{
    CC_OTP_Dump,
    I2C_OTP_Write,
    I2C_OTP_Dump,
    CC_MTP_Dump,
    CC_MTP_Erase,
    I2C_MTP_Erase
}

/// <summary>
/// Only the MTP tasks have _SopDpEn variants; the OTP tasks have none.
/// </summary>
public enum TaskType
{
    Idle,
    Identify_Sop1_Only,
    AccessTest,
    BinUpdate_MTP,
    BinUpdate_MTP_SopDpEn,
    BinUpdate_OTP,
    BinCheck_MTP,
    BinCheck_MTP_SopDpEn,
    BinCheck_OTP,
    RD_MTP_SN,
    RD_MTP_SN_SopDpEn,
    RD_OTP_SN,
    RD_OTP_All,
    WR_MTP_SN,
    WR_MTP_SN_SopDpEn,
    WR_OTP_SN,
    WR_OTP_All
}

public enum TaskResult
{
    Busy,
    Pass,
    Fail
}
