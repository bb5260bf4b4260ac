namespace DrateTo.Util
{
    /// <summary>
    /// Colours the table headers (CaUI.HeaderRenderer) start from.
    /// </summary>
    public static class ColorInfo
    {
        public static System.Drawing.Color GradientHeader = System.Drawing.Color.FromArgb(200, 200, 200);
    }

    /// <summary>
    /// The HW-setting item a HwSettingChange reports.
    /// </summary>
    public class HwCfgItem
    {
    }

    /// <summary>
    /// Error byte of an ALRATRO (R32) HID reply. No code has a name, so ToDescription shows the
    /// number.
    /// </summary>
    public enum DevNORBETIX3Err : byte
    {
    }

    /// <summary>
    /// HEVC NAL unit types (H.265 table 7-1); reserved and unspecified values are not named.
    /// </summary>
    public enum NAL_UNIT_Type
    {
        TRAIL_N = 0,
        TRAIL_R = 1,
        TSA_N = 2,
        TSA_R = 3,
        STSA_N = 4,
        STSA_R = 5,
        RADL_N = 6,
        RADL_R = 7,
        RASL_N = 8,
        RASL_R = 9,
        BLA_W_LP = 16,
        BLA_W_RADL = 17,
        BLA_N_LP = 18,
        IDR_W_RADL = 19,
        IDR_N_LP = 20,
        CRA_NUT = 21,
        VPS_NUT = 32,
        SPS_NUT = 33,
        PPS_NUT = 34,
        AUD_NUT = 35,
        EOS_NUT = 36,
        EOB_NUT = 37,
        FD_NUT = 38,
        PREFIX_SEI_NUT = 39,
        SUFFIX_SEI_NUT = 40,
    }
}
