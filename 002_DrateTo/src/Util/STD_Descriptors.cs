namespace DrateTo.Util
{
    /// <summary>
    /// Standard USB descriptor type codes (bDescriptorType).
    /// </summary>
    public enum STD_Descriptors
    {
        STRING = 0x03,
    }
}
