/*
 * Declares enums that give names to the command codes and bit fields of USB Power Delivery
 * structured VDMs: the standard commands, the command type, the Discover Identity fields for
 * cables and devices, and the DisplayPort and HDMI command codes. Each EnumDescription holds the
 * display text, and most of those texts begin with the field's raw bit pattern. For example,
 * UsbTypeC = 2 is labelled "10b". Several enums name only part of their field's range, so casting
 * a raw value that no member names gives an unnamed enum value.
 */
namespace DrateTo.Util
{
    /// <summary>
    /// Codes 0x10 and 0x11 (16 and 17) lie above the 1 to 6 range of Svdm_Command, so they never
    /// overlap the standard commands.
    /// </summary>
    public enum Svdm_Command_DisplayPort
    {
        [EnumDescription("DisplayPort Status Update")]
        Status_Update = 0x10,
        [EnumDescription("DisplayPort Configure")]
        Configure = 0x11,
    }



    /// <summary>
    /// Status_Update is 0x10 here and also in Svdm_Command_DisplayPort, so the right enum must be
    /// chosen before a raw command code is cast.
    /// </summary>
    public enum Svdm_Command_HDMI
    {
        [EnumDescription("HDMI Status Update")]
        Status_Update = 0x10,
        [EnumDescription("HDMI CEC Write")]
        CEC_Write = 0x11,
        [EnumDescription("HDMI DDC Read")]
        DDC_Read = 0x12,
        [EnumDescription("HDMI DDC Write")]
        DDC_Write = 0x13
    }

    /// <summary>
    /// The command codes of a VDM to the MHL SVID. The decoder only casts the header's command
    /// code to this type and prints nothing per command, so no code is named here.
    /// </summary>
    public enum Svdm_Command_MHL
    {
    }

    /// <summary>
    /// The command codes of a VDM to the Thunderbolt 3 SVID; as for MHL, the decoder names none.
    /// </summary>
    public enum Svdm_Command_Thunderbolt3
    {
    }

    /// <summary>
    /// The leading zeros do not make these literals octal, because C# has no octal literals; 01
    /// through 06 are simply 1 through 6.
    /// </summary>
    public enum Svdm_Command
    {
        [EnumDescription("Discover Identity")]
        Discover_Identity =01,
        [EnumDescription("Discover SVIDs")]
        Discover_SVIDs =02,
        [EnumDescription("Discover Modes")]
        Discover_Modes =03,
        [EnumDescription("Enter Mode")]
        Enter_Mode =04,
        [EnumDescription("Exit Mode")]
        Exit_Mode =05,
        [EnumDescription("Attention")]
        Attention =06
    }

    /// <summary>
    /// This is a two-bit field and all four values, 0 to 3, have a member, so any masked value maps
    /// to a name.
    /// </summary>
    public enum Svdm_CommandType
    {
        [EnumDescription("00b = REQ (Request from Initiator Port)")]
        REQ = 0,
        [EnumDescription("01b = ACK (Acknowledge Response from Responder Port)")]
        ACK = 1,
        [EnumDescription("10b = NAK (Negative Acknowledge Response from Responder Port)")]
        NAK = 2,
        [EnumDescription("11b = BUSY (Busy Response from Responder Port)")]
        BUSY = 3
    }



    public enum Svdm_SopDpControllerPresent 
    {
        [EnumDescription("0 = No SOP\" controller present")]
        NoPresent = 0,
        [EnumDescription("1 = SOP\" controller present")]
        present = 1
    }

    /// <summary>
    /// Values 3, 4 and 7 of this three-bit field have no member here; Svdm_ProductType_CablePlug
    /// uses 3 and 4 instead.
    /// </summary>
    public enum Svdm_ProductType_UFP 
    {
        [EnumDescription("000b - Undefined")]
        Undefined = 0,
        [EnumDescription("001b - PDUSB Hub")]
        PDUSB_Hub = 1,
        [EnumDescription("010b - PDUSB Peripheral")]
        PDUSB_Peripheral = 2,
        [EnumDescription("101b - Alternate Mode Adapter (AMA)")]
        Alternate_Mode_Adapter = 5,
        [EnumDescription("110b – VCONN-Powered USB Device (VPD)")]
        VconnPowered_Usb_Device = 6
    }

    public enum Svdm_Usb_TypeC_Plug_To_Usb_TypeABC_Captive 
    {
        [EnumDescription("00b = USB Type-A")]
        UsbTypeA = 0,
        [EnumDescription("01b = USB Type-B")]
        UsbTypeB = 1,
        [EnumDescription("10b = USB Type-C")]
        UsbTypeC = 2,
        [EnumDescription("11b = Captive")]
        Captive = 3
    }

    /// <summary>
    /// This enum holds only the values 2 and 3 of Svdm_Usb_TypeC_Plug_To_Usb_TypeABC_Captive, with
    /// the same numbers.
    /// </summary>
    public enum Svdm_Usb_TypeC_Plug_To_Usb_TypeC_Captive 
    {
        [EnumDescription("10b = USB Type-C")]
        UsbTypeC = 2,
        [EnumDescription("11b = Captive")]
        Captive = 3
    }

    public enum Svdm_VdoVersion
    {
        [EnumDescription("Version 1.0 = 000b")]
        Version10 = 0
    }

    /// <summary>
    /// This is a three-bit field in which 7 has no member. For example, a raw 101b is 5, which maps
    /// to W_5, shown as 1.5W... no, shown as "101b = 5W".
    /// </summary>
    public enum Svdm_VconnPower
    {
        [EnumDescription("000b = 1W")]
        W_1 = 0,
        [EnumDescription("001b = 1.5W")]
        W_1_5 = 1,
        [EnumDescription("010b = 2W")]
        W_2 = 2,
        [EnumDescription("011b = 3W")]
        W_3 = 3,
        [EnumDescription("100b = 4W")]
        W_4 = 4,
        [EnumDescription("101b = 5W")]
        W_5 = 5,
        [EnumDescription("110b = 6W")]
        W_6 = 6
    }

    /// <summary>
    /// Raw values 0 and 3 have no member.
    /// </summary>
    public enum Svdm_VbusCurrentHandlingCapability 
    {
        [EnumDescription("01b = 3A")]
        C_3A = 1,
        [EnumDescription("10b = 5A")]
        C_5A = 2
    }


    /// <summary>
    /// Values 1 to 7 match Svdm_Active_CableLatency, but 8 means over 70ns here and 1000ns there,
    /// so the cable type decides which enum to use.
    /// </summary>
    public enum Svdm_Passive_CableLatency
    {
        [EnumDescription("0001b - <10ns (~1m)")]
        L_1m = 1,
        [EnumDescription("0010b - 10ns to 20ns (~2m)")]
        L_2m = 2,
        [EnumDescription("0011b - 20ns to 30ns (~3m)")]
        L_3m = 3,
        [EnumDescription("0100b - 30ns to 40ns (~4m)")]
        L_4m = 4,
        [EnumDescription("0101b - 40ns to 50ns (~5m)")]
        L_5m = 5,
        [EnumDescription("0110b - 50ns to 60ns (~6m)")]
        L_6m = 6,
        [EnumDescription("0111b - 60ns to 70ns (~7m)")]
        L_7m = 7,
        [EnumDescription("1000b - > 70ns (>~7m)")]
        L_LargerThan_7m = 8
    }

    public enum Svdm_Active_CableLatency
    {
        [EnumDescription("0001b - <10ns (~1m)")]
        L_1m = 1,
        [EnumDescription("0010b - 10ns to 20ns (~2m)")]
        L_2m = 2,
        [EnumDescription("0011b - 20ns to 30ns (~3m)")]
        L_3m = 3,
        [EnumDescription("0100b - 30ns to 40ns (~4m)")]
        L_4m = 4,
        [EnumDescription("0101b - 40ns to 50ns (~5m)")]
        L_5m = 5,
        [EnumDescription("0110b - 50ns to 60ns (~6m)")]
        L_6m = 6,
        [EnumDescription("0111b - 60ns to 70ns (~7m)")]
        L_7m = 7,
        [EnumDescription("1000b - 1000ns (~100m)")]
        L_100m = 8,
        [EnumDescription("1001b - 2000ns (~200m)")]
        L_200m = 9,
        [EnumDescription("1010b - 3000ns (~300m)")]
        L_300m = 10
    }

    public enum Svdm_ChargeThroughSupport 
    {
        [EnumDescription("0b - the VPD does not support Charge Through")]
        NotSupport = 0,
        [EnumDescription("1b - the VPD supports Charge Through")]
        Support = 1
    }

    /// <summary>
    /// The passive values 0 and 1 and the active values 2 and 3 in Svdm_Active_CableTerminationType
    /// together cover the whole two-bit field.
    /// </summary>
    public enum Svdm_Passive_CableTerminationType 
    {
        [EnumDescription("00b = VCONN not required")]
        Vconn_NotReq = 0,
        [EnumDescription("01b = VCONN required")]
        Vconn_Req = 1
    }

    public enum Svdm_Active_CableTerminationType 
    {
        [EnumDescription("10b = One end Active, one end passive, VCONN required")]
        One_End_Active = 2,
        [EnumDescription("11b = Both ends Active, VCONN required")]
        Both_Ends_Active = 3
    }

    public enum Svdm_ProductType_CablePlug 
    {
        [EnumDescription("000b - Undefined")]
        Undefined = 0,
        [EnumDescription("011b - Passive Cable")]
        Passive_Cable = 3,
        [EnumDescription("100b - Active Cable")]
        Active_Cable = 4
    }

    /// <summary>
    /// Only 0 to 2 of this three-bit field are named; 3 to 7 have no member.
    /// </summary>
    public enum Svdm_PassiveCable_UsbSuperSpeedSignalingSupport
    {
        [EnumDescription("000b = USB 2.0 only, no SuperSpeed support")]
        Usb20 = 0,
        [EnumDescription("001b = [USB 3.1] Gen1")]
        Usb31_Gen1 = 1,
        [EnumDescription("010b = [USB 3.1] Gen1 and Gen2")]
        Usb31_Gen1_Gen2 = 2
    }

    /// <summary>
    /// All four values of this two-bit field are named. For example, a raw 10b is 2, which maps to
    /// V_40V.
    /// </summary>
    public enum Svdm_MaximumVbusVoltage 
    {
        [EnumDescription("00b - 20V")]
        V_20V = 0,
        [EnumDescription("01b - 30V")]
        V_30V = 1,
        [EnumDescription("10b - 40V")]
        V_40V = 2,
        [EnumDescription("11b - 50V")]
        V_50V = 3
    }

    /// <summary>
    /// These 0 to 4 values are not the raw product-type codes. For example, Passive_Cable is 1 here
    /// but 3 in Svdm_ProductType_CablePlug. Unknown is the only member without a description.
    /// </summary>
    public enum Svdm_ProductTypeVdo
    {
        Unknown = 00,
        [EnumDescription("Passive Cable VDO")]
        Passive_Cable = 01,
        [EnumDescription("Active Cable VDO")]
        Active_Cable = 02,
        [EnumDescription("Alternate Mode Adapter VDO")]
        Alternate_Mode_Adapter = 03,
        [EnumDescription("Vconn Powered USB Device VDO")]
        Vconn_Powered_USB_Device =04
    }

    /// <summary>
    /// none is set to -1 so that it stays distinct from def, which takes the value 0.
    /// </summary>
    public enum TermRp
    {
        [EnumDescription("None")]
        none = -1,
        [EnumDescription("Default USB")]
        def = 0,
        [EnumDescription("TypeC 1.5V")]
        v15 = 1,
        [EnumDescription("TypeC 3V")]
        v30 = 2
    }


}
