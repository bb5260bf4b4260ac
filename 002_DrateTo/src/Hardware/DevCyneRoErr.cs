using DrateTo.Util;

namespace DrateTo.Hardware;

#region enums

/// <summary>
/// Codes count up from 0xE0, so CC is 0xE1, PD_Disconnect 0xE2 and PD_Not_Ready 0xE3; Emarker_CC
/// stands apart at 0xB0.
/// </summary>
public enum DevCyneRoErr
{
    [EnumDescription("I2C Fail")]
    I2C = 0xE0, // device acknowledge nak

    [EnumDescription("CC Fail")]
    CC, // port is not attached
    
    [EnumDescription("PD Disconnect")]
    PD_Disconnect, // unable to receive event bytes from the PD port.

    [EnumDescription("PD Not Ready")]
    PD_Not_Ready,

    [EnumDescription("Emarker")]
    Emarker_CC = 0xB0,
}

#endregion

public struct IO_IndexData_Paras
{
    /// <summary>
    /// index register address
    /// </summary>
    public ushort IndexPort;

    public ushort DataPort;

    /// <summary>
    /// register address
    /// </summary>
    public byte Address;

    public ushort Count;
}
