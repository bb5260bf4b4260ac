/*
 * EJ732 register-map actions with display text as descriptions; Force_REXT_0's text names bits
 * F195[2:1].
 */
namespace DrateTo.FunRegMap;

using DrateTo.Util;

public enum Action_EJ732
{
    [EnumDescription("Get Basic")]
    Get_Basic,
    [EnumDescription("Reboot")]
    Reboot,
    [EnumDescription("MCU Start")]
    MCU_Start,
    [EnumDescription("MCU Stop")]
    MCU_Stop,
    [EnumDescription("Force REXT=0  ( F195[2:1]=01b )")]
    Force_REXT_0
}
