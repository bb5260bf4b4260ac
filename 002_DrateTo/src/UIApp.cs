/*
 * Application-wide UI enums: driver install or remove, the function pages, toolstrip rendering,
 * colour, inheritance and button choices, and a delegate that receives a Windows Forms Message.
 */
namespace DrateTo;

using System.Windows.Forms;
using DrateTo.Util;

public enum ManageDriverEnum
{
    [EnumDescription("Install")] Install,
    [EnumDescription("Remove")] Remove,
}

/// <summary>
/// The protocol pages take 0 to 7, so Utility starts at 8.
/// </summary>
public enum FunName
{
    #region Protocol
    ISP,
    eMarker,
    HdmiCable,
    HwSetting,
    RegMap,
    ALRATRO,
    NORBETIX3Knl,
    AVCapture,
    #endregion
    Utility,
    PD_Tools,
    UCSI,
    Tools,
}

public enum RenderingMode
{
    System,
    Professional,
    Custom
}

public enum ColorTableEnum
{
    Color_Green, Color_Red, Color_Black, Color_Purple, Color_Blue,
}

public enum InheritenceType
{
    FromContentPanel,
    None
}

public enum ButtonType
{
    NormalButton = 0,
    SplitButton = 1,
    MenuItem = 2,
    DropDownButton = 3,
}

public delegate void WndProcHandler(Message m);
