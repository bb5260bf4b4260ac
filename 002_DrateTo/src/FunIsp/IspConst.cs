using DrateTo.Util;

namespace DrateTo.FunIsp
{
    /// <summary>
    /// Register path codes of the kit's register command (the first argument of DevCyneRo's
    /// RegRead/RegWrite), and the kit's SPI DMA buffer.
    /// </summary>
    public enum BulkCmd
    {
        REG_IF = 0x11,              // the USB device's own registers
        USB2I2C_REG_IF = 0x12,      // registers of the chip behind its I2C master
        MCU_I2C_BYPASS = 0x14,      // registers of the chip behind CC
        DMA_BUFFER_ADDRESS = 0xA400,
    }

    public enum eVID_PID
    {
        IT972x_CyneRo = 0x720D,
    }

    /// <summary>
    /// Error codes of the ISP flows, passed to ErrCode.SetError as uint.
    /// </summary>
    public enum elErrCode
    {
        Str_Error_DeviceNotFound = ErrCode.Err_UsbDevice_NotFound,
        Str_Error_InputFile = ErrCode.Err_Isp_HwSignature_Invalid,
        Str_Error_Verify = ErrCode.Err_Isp_Verify_Failed,
        Str_Error_SPI_WriteBusy = ErrCode.Err_SPI_Failed,
    }

    /// <summary>
    /// SPI NOR flash opcodes the ROM loaders send.
    /// </summary>
    public static class Kit
    {
        public const int spi_flash_cmd_wren = 0x06;
        public const int spi_flash_cmd_program = 0x02;
        public const int spi_flash_cmd_rdsr = 0x05;
        public const int spi_flash_cmd_read_id = 0x9F;
        public const int spi_flash_cmd_read_data = 0x03;
    }

    /// <summary>
    /// Waits in milliseconds.
    /// </summary>
    public static class SysDelay
    {
        public const int mTime_39 = 39;
        public const int mTime_1k = 1000;
        public const int mTime_2k = 2000;
        public const int mTime_3k = 3000;
        public const int mTime_15k = 15000;
    }
}
