/*
 * UI and UCSI enums: grip and arrow styles, blend render states, notification-enable bit
 * positions, UCSI command codes and quick-config presets.
 */
namespace DrateTo;

using DrateTo.Util;

public enum GripType
{
    Dotted,
    Lines,
    None,
}

public enum ArrowDisplay { Always, Hover, Never, }

/// <summary>
/// All is another name for Check, value 3, so a switch cannot list both as cases.
/// </summary>
public enum BlendRender { Normal, Hover, Click, Check, All = Check, }

/// <summary>
/// Members are bit positions 0 to 15, as the leading comments number them; the matching bit is 1
/// &lt;&lt; position, e.g. ConnectChange at 14 gives 0x4000.
/// </summary>
public enum NotificationEnable
{
    /* 0*/CommandCompleted,
    /* 1*/ExternalSupplyChange,
    /* 2*/PowerOperationModeChange,
    /* 3*/Rsv0,
    /* 4*/Rsv1,
    /* 5*/SupportedProviderCapabilitiesChange,
    /* 6*/NegotiatedPowerLevelChange,
    /* 7*/PDResetComplete,
    /* 8*/SupportedCAMChange,
    /* 9*/BatteryChargingStatusChange,
    /*10*/Rsv2,
    /*11*/ConnectorPartnerChange,
    /*12*/PowerDirectionChange,
    /*13*/Rsv3,
    /*14*/ConnectChange,
    /*15*/Error,
}

public enum UcsiCmdCode
{// UCSI Spec v1.2, Section 2.5.4.2
    /// <summary>
    /// Implicit increments run the codes from 0x01 here to 0x13 at Get_Error_Status;
    /// Set_Power_Level then jumps to 0xA1.
    /// </summary>
    PPM_Reset = 0x01,
    Cancel,
    Connector_Reset,
    Ack_CC_CI,
    Set_Notification_Enable,
    Get_Capability,
    Get_Connector_Capability,
    Set_CC_Operation_Mode,
    Set_USB_Operation_Role,
    Set_Power_Direction_Mode,
    Set_Power_Direction_Role,
    Get_Alternate_Modes,
    Get_Connector_Alternate_Modes_Supported,
    Get_Current_Connector_Alternate_Mode,
    Set_New_Connector_Alternate_Mode,
    Get_PDOs,
    Get_Cable_Property,
    Get_Connector_Status,
    Get_Error_Status,
    Set_Power_Level = 0xA1,
}

public enum QuickConfig
{
    [EnumDescription("------")]
    None = 0,
    Normal,
    eMarker,
    Kit,
    HdmiCable,
    QuarkBench
}
