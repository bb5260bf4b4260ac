/*
 * Enumerations for the hardware-setting editor: zone, section and bring-up kinds with their
 * display text, the edit operations offered on a profile and on a template, the kind of profile
 * item, grid column indices and file-path slots.
 */
namespace DrateTo.FunHwSetting;

using DrateTo.Util;

public enum ZoneType
{
    [EnumDescription("Normal")]
    Normal,
    [EnumDescription("Pre-Load")]
    PreLoad,
    [EnumDescription("Post-Load")]
    PostLoad,
}

public enum SectionType
{
    [EnumDescription("None")]
    None,
    /// <summary>
    /// Section descriptions are bracketed section names, e.g. Normal shows [Section_Normal], while
    /// None at 0 has no brackets.
    /// </summary>
    [EnumDescription("[Section_NormalUpdate]")]
    NormalUpdate,
    [EnumDescription("[Section_Normal]")]
    Normal,
    [EnumDescription("[Section_PreLoad]")]
    PreLoad,
    [EnumDescription("[Section_PostLoad]")]
    PostLoad,
}

public enum BringUp
{
    [EnumDescription("------")]
    None,
    [EnumDescription("Normal")]
    Normal,
    [EnumDescription("PreLoad")]
    PreLoad,
    [EnumDescription("PostLoad")]
    PostLoad
}

public enum OperationProfile
{
    Fun_Add,
    Fun_Insert,
    Fun_Rename,
    Fun_Delete,
    Fun_MoveUp,
    Fun_MoveDown,
    Reg_Add,
    Reg_Insert,
    Reg_Duplicate,
    Reg_Delete,
    Reg_MoveUp,
    Reg_MoveDown,
}

public enum OperationTemplate
{
    Add_To_Profile,
    Class_Add,
    Class_Rename,
    Class_Delete,
    Class_Import,
    Fun_Add,
    Fun_Duplicate,
    Fun_Rename,
    Fun_Delete,
    Fun_Export,
    Reg_Add,
    Reg_Insert,
    Reg_Duplicate,
    Reg_Delete,
    Reg_MoveUp,
    Reg_MoveDown,
}

public enum ProfileItem
{
    None,
    Zone,
    Function,
    Register,
}

/// <summary>
/// Columns count from 0, so CNT is 6, the number of columns listed before it.
/// </summary>
public enum FunColIdx
{
    Name,
    Addr,
    BitS,
    BitE,
    Value,
    Desc,
    CNT
}

public enum Saturn_FilePathId
{
    Hw,
    Fw,
    RomCode
}

public enum HwSetting_FilePathId
{
    Template,
    UserTemplate,
    Profile
}
