/*
 * Enumerations for redriver control: the kit and path that carries the command, the redriver part
 * and its mode.
 */
namespace DrateTo.FunRedriver;

using DrateTo.Util;

public enum Redriver_Ctrl
{
    Kit_SOP_EJ899,
    Kit_SOP_EJ732,
    Kit_SOP1_EJ903,
    Kit_SOP2_EJ903,
    Kit_I2C_EJ899,
    Kit_I2C_EJ732,
}
public enum Redriver_Sel
{
    [EnumDescription("------")]
    None,
    JYS13002,
    JYS13004,
}

public enum Mode_Sel
{
    [EnumDescription("Normal")]
    Normal,
    /// <summary>
    /// USB sets 0x80 and the later members count on from it, so TBT is 0x81 and Burn_In 0x86, while
    /// Normal stays 0.
    /// </summary>
    [EnumDescription("USB")]
    USB = 0b1000_0000,
    [EnumDescription("Thunderbolt")]
    TBT,
    [EnumDescription("DP 4 Lane Near-End")]
    DP_4_Lane_Near,
    [EnumDescription("DP 4 Lane Far-End")]
    DP_4_Lane_Far,
    [EnumDescription("Multi-Function Near-End")]
    MultiFun_Near,
    [EnumDescription("Multi-Function Far-End")]
    MultiFun_Far,
    [EnumDescription("Burn-In")]
    Burn_In,
}
