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
}
