namespace DrateTo.FunEmarker;

using DrateTo.Hardware;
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

/// <summary>
/// Em_RegOp operation codes (DevCyneRo.EmOp_*) and the two e-marker registers Task_Identify reads
/// with Em_RegOp_Read. The code shows neither register address; they are taken as the identity
/// words of each image layout (EJ9x3.GetInfo_File: OTP offset 0, MTP offset 64).
/// </summary>
public enum SelOp
{
    Op_EnterMode = DevCyneRo.EmOp_EnterMode,
    Op_ExitMode = DevCyneRo.EmOp_ExitMode,
    Op_MtpInit = DevCyneRo.EmOp_MtpInit,
    Op_MtpEnd = DevCyneRo.EmOp_MtpEnd,
    Reg_OtpRxIdDataByte1 = 0x0000,
    Reg_MtpIdHeaderDebug = 0x0040,
}

/// <summary>
/// Em_Control codes of the kit's result LED: ON1 shows a pass, ON2 a fail.
/// </summary>
public enum CtrlLED
{
    LED_LIGHT_OFF = DevCyneRo.EmCtrl_LED_Rst_Off,
    LED_LIGHT_ON1 = DevCyneRo.EmCtrl_LED_Rst_Success,
    LED_LIGHT_ON2 = DevCyneRo.EmCtrl_LED_Rst_Fail,
}

/// <summary>
/// Em_Control codes: VCONN on, and identify the kit.
/// </summary>
public enum CtrlUSBPD
{
    CTRL_VCONN_EN = DevCyneRo.EmCtrl_VconnEn,
    CTRL_IDENTIFY = DevCyneRo.EmCtrl_Identify,
}

/// <summary>
/// Em_Action codes of the OTP bank read and write.
/// </summary>
public enum CmdOtp
{
    OTP_CMD_MacroReadB0_ = DevCyneRo.EmAct_Hestia_OTP_Read,
    OTP_CMD_MacroWritB0_ = DevCyneRo.EmAct_Hestia_OTP_Write,
}

/// <summary>
/// Em_Action codes of the serial-number read and write in MTP.
/// </summary>
public enum CmdMtp
{
    MTP_CMD_ToReadSn_ = DevCyneRo.EmAct_Poseidon_SN_Read,
    MTP_CMD_ToWriteSn_ = DevCyneRo.EmAct_Poseidon_SN_Write,
}

/// <summary>
/// OTP operation passed to Em_RegOp_ReadOTP / Em_RegOp_WriteOTP: read all banks, write one.
/// </summary>
public enum OTPOp
{
    All = DevCyneRo.EmAct_Hestia_OTP_Read,
    Writing = DevCyneRo.EmAct_Hestia_OTP_Write,
}
