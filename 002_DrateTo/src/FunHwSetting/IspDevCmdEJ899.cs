/*
 * Holds uint address bounds as compile-time constants, in ascending low/high pairs.
 */
namespace DrateTo.FunHwSetting
{
    /// <summary>
    /// Bounds of the EJ899 register ranges: rXXXX is register address 0xXXXX.
    /// </summary>
    public static class IspDevCmdEJ899
    {
        /// <summary>
        /// Each pair bounds one block: 0x9000..0x90FF counts 256 addresses with both ends included,
        /// while 0xA800..0xA83F counts 64.
        /// </summary>
        public const uint r9000 = 0x9000;
        public const uint r90FF = 0x90FF;
        public const uint r9100 = 0x9100;
        public const uint r91FF = 0x91FF;
        public const uint rA800 = 0xA800;
        public const uint rA83F = 0xA83F;
        public const uint rAA00 = 0xAA00;
        public const uint rAA3F = 0xAA3F;
        public const uint rAC00 = 0xAC00;
        public const uint rAC3F = 0xAC3F;
        public const uint rAE00 = 0xAE00;
        public const uint rAE3F = 0xAE3F;
        /// <summary>
        /// The two 16-address blocks are adjacent, since 0xB010 is one past 0xB00F.
        /// </summary>
        public const uint rB000 = 0xB000;
        public const uint rB00F = 0xB00F;
        public const uint rB010 = 0xB010;
        public const uint rB01F = 0xB01F;
        public const uint rB400 = 0xB400;
        public const uint rB4FF = 0xB4FF;
        /// <summary>
        /// This pair spans the most, 1024 addresses.
        /// </summary>
        public const uint rF000 = 0xF000;
        public const uint rF3FF = 0xF3FF;
    }
}
