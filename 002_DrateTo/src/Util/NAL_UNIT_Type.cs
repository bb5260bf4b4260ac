namespace DrateTo.Util
{
    /// <summary>
    /// HEVC (H.265) nal_unit_type, the six bits after forbidden_zero_bit in the NAL unit header.
    /// Values 10-15, 22-31 and 41-63 are reserved or unspecified.
    /// </summary>
    public enum NAL_UNIT_Type
    {
        TRAIL_N = 0,    // Coded slice of a non-TSA, non-STSA trailing picture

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

        IDR_W_RADL = 19,    // Coded slice of an IDR picture

        IDR_N_LP = 20,

        CRA_NUT = 21,

        VPS_NUT = 32,   // Video parameter set

        SPS_NUT = 33,   // Sequence parameter set

        PPS_NUT = 34,   // Picture parameter set

        AUD_NUT = 35,

        EOS_NUT = 36,

        EOB_NUT = 37,

        FD_NUT = 38,

        PREFIX_SEI_NUT = 39,

        SUFFIX_SEI_NUT = 40,
    }
}
