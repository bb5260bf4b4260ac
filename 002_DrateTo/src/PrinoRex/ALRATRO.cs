using DrateTo.FunHwSetting;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    /// <summary>
    /// ALRATRO register map and the values read from a chip or an image. The RegVal fields are
    /// process-wide state (they are passed by ref), so Clear_VerInfo resets them between runs.
    /// </summary>
    public static class ALRATRO
    {
        // System registers (32-bit)
        public const uint CHIP_ID = 0x40020000;
        public const uint USB_CR_RST0 = 0x40020004;     // bit 30: MCU reset
        public const uint USB_SYS = 0x4002001C;
        // Firmware-defined registers; the image generator fills the same addresses
        public const uint VER_INFO_0 = 0x40020800;
        public const uint VER_INFO_1 = 0x40020804;
        public const uint ODM_VER_0 = 0x40020838;
        public const uint ODM_VER_1 = 0x4002083C;

        public static uint RegVal_CHIP_ID = 0;
        public static uint RegVal_VER_INFO_0 = 0;
        public static uint RegVal_VER_INFO_1 = 0;
        public static uint RegVal_ODM_VER_0 = 0;
        public static uint RegVal_ODM_VER_1 = 0;

        /// <summary>
        /// Size of a Full image (header + ISP + user code); IspAction sets it from the ISP config.
        /// </summary>
        public static int CODE_SIZE_FULL = 128 * 1024;
        /// <summary>
        /// XOR key the image generator encodes the firmware with; 0 leaves it plain.
        /// </summary>
        public static byte XorInit = 0;

        // Image layout: the two ID bytes are what ISP holds back and programs last
        public static readonly byte[] ID_IMAGE = new byte[2] { 0xCA, 0xFE };
        public static readonly byte[] ID_HW_SET = new byte[2] { 0xFB, 0x0B };
        public static readonly byte[] BOOT_OPT = new byte[2] { 0xFF, 0xFF };

        public static readonly RegCategory[] RegCatList = new RegCategory[]
        {
            new RegCategory(0x40020000, 0x400202FF, "SYS CSR"),
            new RegCategory(0x40020800, 0x400208FF, "FW Define"),
            new RegCategory(0x20000000, 0x200005FF, "Kernel RAM"),
        };

        /// <summary>
        /// Preset register-write sets offered by the Config Set page.
        /// </summary>
        public static ConfigSet cfgSet = new ConfigSet();

        // Video pipeline blocks: word n of each block. IMP2/IMP3 word 0 (mirror 0x4000, upside
        // down 0x400) and UVC1 word 3 (frame period) are the registers AvCaptureEngine writes;
        // IMP1 sits one IMP stride before IMP2, UVC2 0x40 after UVC1.
        public static uint RegAdr_IMP1(int n) { return 0x4002E0B0 + (uint)(n * 4); }
        public static uint RegAdr_IMP2(int n) { return 0x4002E100 + (uint)(n * 4); }
        public static uint RegAdr_IMP3(int n) { return 0x4002E150 + (uint)(n * 4); }
        public static uint RegAdr_UVC1(int n) { return 0x4002E300 + (uint)(n * 4); }
        public static uint RegAdr_UVC2(int n) { return 0x4002E340 + (uint)(n * 4); }

        public static void Clear_VerInfo()
        {
            RegVal_CHIP_ID = 0;
            RegVal_VER_INFO_0 = 0;
            RegVal_VER_INFO_1 = 0;
            RegVal_ODM_VER_0 = 0;
            RegVal_ODM_VER_1 = 0;
        }

        /// <summary>
        /// Versions a generated image carries.
        /// </summary>
        public static void Show_RomInfo()
        {
            CaUtil.StdOut_Content(1, "ROM Information");
            CaUtil.StdOut_Content(2, "Firmware Version: {0:X8}", RegVal_VER_INFO_0);
            CaUtil.StdOut_Content(2, "ODM Version: {0:X8}-{1:X8}", RegVal_ODM_VER_0, RegVal_ODM_VER_1);
        }

        /// <summary>
        /// Versions read from a chip.
        /// </summary>
        public static void Show_VerInfo()
        {
            CaUtil.StdOut_Content(1, "Version Information");
            CaUtil.StdOut_Content(2, "Chip ID: {0:X8}", RegVal_CHIP_ID);
            CaUtil.StdOut_Content(2, "Version: {0:X8}-{1:X8}", RegVal_VER_INFO_0, RegVal_VER_INFO_1);
            CaUtil.StdOut_Content(2, "ODM Version: {0:X8}-{1:X8}", RegVal_ODM_VER_0, RegVal_ODM_VER_1);
        }
    }
}
