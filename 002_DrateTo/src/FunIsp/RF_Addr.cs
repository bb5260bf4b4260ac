namespace DrateTo.FunIsp
{
    /// <summary>
    /// EJ732 register addresses (8-bit registers). The ROM loader block F1B0-F1CF and the boot
    /// status F1F1-F1F4 follow FunHwSetting.EJ732; the PD registers sit at the EJ899 offsets moved
    /// to 90xx/93xx. CHIP_ID reads A0h.
    /// </summary>
    public enum RF_Addr : ushort
    {
        CHIP_RESET = 0xF014,
        BYPASS_I2C_SPEED_MODE = 0xF030,
        BYPASS_CONFIGURATION_CC_TYPE_SELECT = 0xF031,
        SW_AHB_IF_BYPASS_SELECT_ADDR = 0xF040,
        SW_H2C_HARD_WIRED_PMEM_DATA_CLK_EN = 0xF041,
        SW_ACCESS_CTRL_H2C_ASYN_RST_I_CTRL = 0xF042,
        SW_RW_CMD_MTP_CTRL = 0xF050,
        MTP_LOAD_KEEP_ADDR_FLAG_TOP = 0xF051,

        // ROM loader: SPI address, chip buffer address and length, each LSB first
        SW_EXT_SPI_RW_ADDR0 = 0xF1B0,
        SW_EXT_SPI_RW_ADDR1 = 0xF1B1,
        SW_EXT_SPI_RW_ADDR2 = 0xF1B2,
        SW_EXT_SPI_RW_ADDR3 = 0xF1B3,
        EXT_DMA_CHIP_ADDR_LOW = 0xF1B4,
        EXT_DMA_CHIP_ADDR_HIGH = 0xF1B5,
        EXT_DMA_READ_LEN_LOW = 0xF1B8,
        EXT_DMA_READ_LEN_HIGH = 0xF1B9,
        EXT_DMA_WRITE_CMD = 0xF1BC,             // byte sent by a byte write
        EXT_DMA_RDATA2SPI = 0xF1BD,             // byte got by a byte read
        EXT_DMA_ENABLE = 0xF1C0,                // command: 1 auto read, 2/3 byte write (end), 5 byte read end, 6 DMA write, 7 DMA read
        EXT_DMA_MANUAL_TRIG = 0xF1C1,           // bit 0: running
        MTP_DEBUG_CTRL_ADDR = 0xF1C5,           // bit 1: CRC check, bit 4: CRC failed
        EXT_DMA_DUMMY4_LL = 0xF1C8,             // CRC initial value
        EXT_DMA_DUMMY4_LM = 0xF1C9,
        EXT_DMA_DUMMY4_ML = 0xF1CA,
        EXT_DMA_DUMMY4_MM = 0xF1CB,
        EXT_DMA_COMPARE_LL = 0xF1CC,            // CRC expected
        EXT_DMA_COMPARE_LM = 0xF1CD,
        EXT_DMA_COMPARE_ML = 0xF1CE,
        EXT_DMA_COMPARE_MM = 0xF1CF,
        PAD_CFG_ICE_SPI_QUAD_TYPE0 = 0xF1DC,
        PAD_CFG_ICE_PWM_JUMP_ADDR_DBG_TYPE1 = 0xF1DD,
        CHIP_ID = 0xF1F0,
        REG_CHK_MATCH_NUM = 0xF1F1,
        REG_CHK_HK_NUM = 0xF1F2,
        REG_START_MFR_NUM = 0xF1F3,
        SW_H2C_SCI_SYS_CTRL = 0xF1F4,           // 1: reboot

        EXT_DMA_BUF = 0x8500,                   // SRAM the HWSET bytes are staged in
        REG_SET_USBPD_RESET_TIMER = 0x870E,     // firmware heartbeat
        PD_PHY_TYPE_C_CTRL = 0x90D3,
        PAD_VER_ODM_VER_0 = 0x90F4,
        PAD_VER_FW_VER_0 = 0x90F8,
        PD_PHY_VBUS_CTRL3 = 0x9351,
        PD_PHY_ADC_CTRL4 = 0x935C,
        PD_TI_CLKGEN_2 = 0x9402,
    }
}
