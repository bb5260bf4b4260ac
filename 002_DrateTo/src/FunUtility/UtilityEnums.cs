/*
 * Holds enumerations for the utility features: PD data message types, EEPROM and flash operations
 * with their file-slot ids, PD actions, memory size choices and PD spec revisions. Values without
 * an explicit number count up from the previous one.
 */
using DrateTo.Util;

namespace DrateTo.FunUtility;

/// <summary>
/// Mirrors DataMessage in DrateTo.Util with the same values; the two are separate types, so moving
/// between them needs a cast.
/// </summary>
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

/// <summary>
/// Erase, Program and Dump get 0, 1 and 2 implicitly; inserting a member shifts every later value.
/// </summary>
public enum EEPROM_ACTION
{
    Erase = 0,
    Program,
    Dump,
}

public enum EepromOpType
{
    OPER_0 = 0,
    OPER_1,
}

public enum Flash_Utility_FilePathId
{
    Program = 0,
    Dump,
}

public enum I2_FilePathId
{
    EEPROM_Program = 0,
    EEPROM_Dump,
}

public enum PdAction
{
    None = 0,

    [EnumDescription("PD Information")]
    Get_PD_Info,

    [EnumDescription("Audio Test")]
    AudioTest,
}

/// <summary>
/// Internal, so only this assembly can use it; the values 0-9 are indices, not byte counts, and 16K
/// is skipped between 8K (2) and 32K (3).
/// </summary>
internal enum Size_Select
{
    [EnumDescription("0")]
    Size_0K = 0,

    [EnumDescription("4K")]
    Size_4K = 1,

    [EnumDescription("8K")]
    Size_8K = 2,

    [EnumDescription("32K")]
    Size_32K = 3,

    [EnumDescription("64K")]
    Size_64K = 4,

    [EnumDescription("128K")]
    Size_128K = 5,

    [EnumDescription("256K")]
    Size_256K = 6,

    [EnumDescription("512K")]
    Size_512K = 7,

    [EnumDescription("1M")]
    Size_1M = 8,

    [EnumDescription("2M")]
    Size_2M = 9,
}

/// <summary>
/// DrateTo.Util also defines SpecRevision; inside this namespace the unqualified name resolves to
/// this local type before the using directive.
/// </summary>
public enum SpecRevision
{
    [EnumDescription("1.0")]
    Revision10 = 0,

    [EnumDescription("2.0")]
    Revision20,

    [EnumDescription("3.0")]
    Revision30,

    [EnumDescription("rsv")]
    Reserved,
}
