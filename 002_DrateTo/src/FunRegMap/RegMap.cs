/*
 * Lists the actions a user can pick for each chip family: Action_EJ899 for the EJ899,
 * Action_ALRATRO, and Action_RegAddr1B for one EJ913 operation. Each member carries an
 * EnumDescription label and a fixed number, so the order of declaration never changes a value.
 * Enum.GetValues returns members sorted by value, not in declaration order, so Get_Basic (0) comes
 * first and LSCI_BIST_Mode (199) comes before Send_DR_Swap (200).
 */
using DrateTo.Util;

namespace DrateTo.FunRegMap;

/// <summary>
/// Values are grouped rather than sequential: 0-10 read status, 20-24 control the MCU and MTP,
/// 110-133 pick a clock, 199-202 send control messages.
/// </summary>
public enum Action_EJ899
{
    /// <summary>
    /// Declared before 199 but numbered 200, so the send commands sort as 199, 200, 201, 202 when
    /// listed by value.
    /// </summary>
    [EnumDescription("Send-Ctrl- DR_Swap")]
    Send_DR_Swap = 200,

    [EnumDescription("Send-Ctrl- Get_Country_Codes")]
    Send_Get_Country_Codes = 201,

    /// <summary>
    /// LSCI_BIST_Mode and LSCN_Normal_Mode are the lowest and highest send commands; every value
    /// from one to the other goes to RegMapUtil.EJ899_SendCmd.
    /// </summary>
    [EnumDescription("Send-Ctrl- LSCI BIST Mode")]
    LSCI_BIST_Mode = 199,

    [EnumDescription("Send-Ctrl- LSCN Normal Mode")]
    LSCN_Normal_Mode = 202,

    [EnumDescription("Get-- Basic")]
    Get_Basic = 0,

    [EnumDescription("Get-- PD Info")]
    Get_PD_Info = 1,

    [EnumDescription("Get-- EJ899V Info")]
    Get_EJ899V_Info = 2,

    [EnumDescription("Get-- ADC ( If needed, please manually stop mcu. )")]
    Get_ADC = 3,

    [EnumDescription("Get-- Alternative Mode")]
    Get_ALT_Mode = 10,

    [EnumDescription("Start MCU")]
    Start_MCU = 20,

    [EnumDescription("Stop MCU")]
    Stop_MCU = 21,

    /// <summary>
    /// The backslash is escaped, so the label displays as Logs\EJ899_MTP.bin.
    /// </summary>
    [EnumDescription("Dump MTP ( Logs\\EJ899_MTP.bin )")]
    Dump_MTP = 22,

    [EnumDescription("Get Basic & Dump MTP ( Logs\\EJ899_MTP.bin )")]
    Get_Basic_Dump_MTP = 23,

    [EnumDescription("Verify MTP")]
    Verify_MTP = 24,

    /// <summary>
    /// The tens digit picks the source clock (11x is 24M, 12x is 12M, 13x is 6M) and the units
    /// digit picks the divider (0 is none, 1 to 3 mean divide by 2 to 4), so CLK_12_Div3 is 122.
    /// </summary>
    [EnumDescription("24M No division")]
    CLK_24_DivN = 110,

    [EnumDescription("24M Div2")]
    CLK_24_Div2 = 111,

    [EnumDescription("24M Div3")]
    CLK_24_Div3 = 112,

    [EnumDescription("24M Div4")]
    CLK_24_Div4 = 113,

    [EnumDescription("12M No division")]
    CLK_12_DivN = 120,

    [EnumDescription("12M Div2")]
    CLK_12_Div2 = 121,

    [EnumDescription("12M Div3")]
    CLK_12_Div3 = 122,

    [EnumDescription("12M Div4")]
    CLK_12_Div4 = 123,

    [EnumDescription("6M No division")]
    CLK_6_DivN = 130,

    [EnumDescription("6M Div2")]
    CLK_6_Div2 = 131,

    [EnumDescription("6M Div3")]
    CLK_6_Div3 = 132,

    [EnumDescription("6M Div4")]
    CLK_6_Div4 = 133,
}

/// <summary>
/// Two groups with a gap between them: 0-2 act on the whole chip and 10-12 on the MCU; casting an
/// int such as 5 yields an unnamed value.
/// </summary>
public enum Action_ALRATRO
{
    [EnumDescription("Get-- Basic")]
    Get_Basic = 0,

    [EnumDescription("Chip Reset")]
    Chip_Reset = 1,

    [EnumDescription("Chip Reset - Stop MCU")]
    Chip_Reset_Stop_MCU = 2,

    [EnumDescription("[ MCU ] Stop")]
    MCU_Stop = 10,

    [EnumDescription("[ MCU ] Start")]
    MCU_Start = 11,

    [EnumDescription("[ MCU ] Reset")]
    MCU_Reset = 12,
}

/// <summary>
/// The only member, and its label names EJ913.
/// </summary>
public enum Action_RegAddr1B
{
    [EnumDescription("EJ913: Read OTP")]
    EJ913_Read_OTP = 0,
}
