/*
 * Collects SPI flash command opcodes, status bits, timing and size constants, and one helper that
 * rounds a length up to whole sectors.
 */
namespace DrateTo.FunIsp
{
    /// <summary>
    /// SPI Flash Command & Attribute
    /// </summary>
    public class SpiFlash
    {
        // Timing Attribute
        public const int EraseTime = 5000;
        public const int ProgramTime = 100;

        // Memory Size Attribute
        public const int SectorSize = 0x1000;
        public const int BlockSize = 0x10000;
        public const int PageSize = 0x100;

        // SPI Command
        public const byte Cmd_WriteEnable = 0x06;
        public const byte Cmd_WriteDisable = 0x04;
        public const byte Cmd_WriteStatusRegister = 0x01;
        public const byte Cmd_ReadStatusRegister = 0x05;
        public const byte Cmd_ReadStatusRegister2 = 0x35;
        public const byte Cmd_ReadIdentification = 0x9F;
        public const byte Cmd_ReadConfigurationRegister = 0x15;
        public const byte Cmd_Read = 0x03;
        public const byte Cmd_PageProgram = 0x02;
        public const byte Cmd_SectorErase = 0x20;
        public const byte Cmd_BlockErase = 0xD8;
        public const byte Cmd_ChipErase = 0x60;

        // Status Value
        public const byte Status_WIP = 0x01;
        /// <summary>
        /// Status_WEL is bit 1 and Status_WIP above is bit 0; each is tested by ANDing it with a
        /// status byte.
        /// </summary>
        public const byte Status_WEL = 0x02;

        /// <summary>
        /// Divides as a double and takes the ceiling, so a partial sector counts as a whole one:
        /// 5000 gives ceil(1.22) = 2 sectors, or 8192 bytes; 4096 stays 4096, and 0 gives 0.
        /// </summary>
        public static int GetEraseSize(int size)
        {
            return (int)System.Math.Ceiling((double)size / SpiFlash.SectorSize) * SectorSize;
        }

        public SpiFlash() { }

        // Jedec ID
        public static byte[] JEDEC = new byte[3];
    }
}
