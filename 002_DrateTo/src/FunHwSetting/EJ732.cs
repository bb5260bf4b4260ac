/*
 * Holds the EJ732 chip's fixed image layout and register map as static constants, plus shared
 * static version fields that other code fills and prints. The image offsets describe two copies,
 * PD1 and PD2, each with a backup, in two size variants: the plain set and the EJPD set. Register
 * address constants are followed by rval_ bit values or by rmsk_/rsht_ mask and shift pairs, read
 * as (value & rmsk) >> rsht. Clear_VerInfo and Show_VerInfo work on the same static fields, so a
 * clear followed by a show prints zeros until something writes the fields again.
 */
using log4net;
using System;
using DrateTo.Util;
using System.Reflection;
using DrateTo.FunHwSetting;

namespace DrateTo.FunHwSetting
{
    public static class EJ732
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static ChipType myChip = ChipType.EJ732;
        /// <summary>
        /// Shared mutable state rather than constants. GenHwImage in EJ732_GenHw fills
        /// RegVal_VER_ODM from the final register values at RegAdr_VER_ODM through RegAdr_VER_ODM +
        /// 3.
        /// </summary>
        public static byte RegVal_CHIP_ID = 0;
        /// <summary>
        /// Four bytes each, matching the spacing between RegAdr_VER_ODM (0x90F4) and RegAdr_VER_FW
        /// (0x90F8).
        /// </summary>
        public static byte[] RegVal_VER_ODM = new byte[4];
        public static byte[] RegVal_VER_FW = new byte[4];

        /// <summary>
        /// The readonly keyword fixes only the array reference, so callers share one instance but
        /// the elements themselves can still be written.
        /// </summary>
        public static readonly byte[] ID_ROMLD = new byte[2] { 0xCA, 0xFE };
        public static readonly byte[] ID_HWSET = new byte[2] { 0xFB, 0x0B };
        public static readonly byte[] BOOT_OPT = new byte[2] { 0xFF, 0xFF };
        public static readonly byte[] HWSET_END = new byte[4] { 0xFF, 0xFF, 0xFF, 0xFF };


        /// <summary>
        /// Each hardware setting offset sits 0x20 past its IMAGE_OFF value, e.g. 0x2020 =
        /// IMAGE_OFF_PD1 0x2000 + 0x20. Each backup is one PD image size past its primary: 0xB020 −
        /// 0x2020 = 0x9000 = IMAGE_SIZE_PD.
        /// </summary>
        public const uint HWSET_OFF_PD1 = 0x2020;
        public const uint HWSET_OFF_PD1_BK = 0xB020;
        public const uint HWSET_OFF_PD2 = 0x14020;
        public const uint HWSET_OFF_PD2_BK = 0x1D020;

        /// <summary>
        /// Same scheme for the EJPD layout with its smaller PD size: 0x9020 − 0x2020 = 0x7000 =
        /// EJPD_IMAGE_SIZE_PD, and 0x17020 − 0x10020 is also 0x7000.
        /// </summary>
        public const uint EJPD_HWSET_OFF_PD1 = 0x2020;
        public const uint EJPD_HWSET_OFF_PD1_BK = 0x9020;
        public const uint EJPD_HWSET_OFF_PD2 = 0x10020;
        public const uint EJPD_HWSET_OFF_PD2_BK = 0x17020;

        /// <summary>
        /// GenHwImg_Process_Zone cuts a run of 16 or more consecutive registers to 16 and a run of
        /// 11 to 15 to 10. It stores the count as count − 1 in four bits, so 16 is written as 0xF
        /// and 10 as 0x9.
        /// </summary>
        public const int RegGroup_Max_9 = 10;
        public const int RegGroup_Max_F = 16;

        public const byte CRC32_Signature = 0x55;

        public const uint IMAGE_SIZE_HW_CFG = 0x1000;
        public const uint IMAGE_SIZE_DATA = 0x1000;
        public const uint IMAGE_OFF_CRC32_SIGNATURE = 0x0B;
        public const uint IMAGE_OFF_CRC32_DATA = 0x0C;
        /// <summary>
        /// The two trim ranges are eight bytes each and start at the value of IMAGE_SIZE_HW_CFG
        /// (0x1000) and 0x10 above it.
        /// </summary>
        public const uint IMAGE_OFF_TRIM_PD1_S = 0x1000;
        public const uint IMAGE_OFF_TRIM_PD1_E = 0x1007;
        public const uint IMAGE_OFF_TRIM_PD2_S = 0x1010;
        public const uint IMAGE_OFF_TRIM_PD2_E = 0x1017;

        /// <summary>
        /// PD2 starts at IMAGE_SIZE_SINGLE (0x14000). PD1_BK is 0x2000 + 0x9000 = 0xB000. The full
        /// size 0x26000 equals IMAGE_OFF_PD2_BK 0x1D000 plus one IMAGE_SIZE_PD, so the PD2 backup
        /// ends the image.
        /// </summary>
        public const uint PRAM_SIZE = 0x8000;
        public const uint IMAGE_SIZE_PD = 0x9000;
        public const uint IMAGE_SIZE_FULL = 0x26000;
        public const uint IMAGE_SIZE_SINGLE = 0x14000;
        public const uint IMAGE_OFF_PD1 = 0x2000;
        public const uint IMAGE_OFF_PD1_BK = 0xB000;
        public const uint IMAGE_OFF_PD2 = 0x14000;
        public const uint IMAGE_OFF_PD2_BK = 0x1D000;

        /// <summary>
        /// The EJPD arithmetic matches the plain layout: PD2 starts at EJPD_IMAGE_SIZE_SINGLE
        /// 0x10000, PD1_BK is 0x2000 + 0x7000 = 0x9000, and 0x17000 + 0x7000 = 0x1E000 =
        /// EJPD_IMAGE_SIZE_FULL.
        /// </summary>
        public const uint EJPD_PRAM_SIZE = 0x6800;
        public const uint EJPD_IMAGE_SIZE_PD = 0x7000;
        public const uint EJPD_IMAGE_SIZE_FULL = 0x1E000;
        public const uint EJPD_IMAGE_SIZE_SINGLE = 0x10000;
        public const uint EJPD_IMAGE_OFF_PD1 = 0x2000;
        public const uint EJPD_IMAGE_OFF_PD1_BK = 0x9000;
        public const uint EJPD_IMAGE_OFF_PD2 = 0x10000;
        public const uint EJPD_IMAGE_OFF_PD2_BK = 0x17000;

        public static readonly RegCategory[] RegCatList = new RegCategory[]
        {
            new RegCategory(0x9000, 0x94FF, "PD CSR"),
            new RegCategory(0xA000, 0xA0FF, "USB CSR"),
            new RegCategory(0xF000, 0xF1FF, "SM CSR"),
            new RegCategory(0x0000, 0x7FFF, "32KB PRAM"),
            new RegCategory(0x8700, 0x87FF, "FW Define"),
        };

        /// <summary>
        /// Compared with RegCatList, this list adds the 0x8000–0x87FF range and leaves out
        /// 0x0000–0x7FFF and the separate 0x8700–0x87FF entry, which lies inside the added range.
        /// </summary>
        public static readonly RegCategory[] RegCatList_Dump = new RegCategory[]
        {
            new RegCategory(0x8000, 0x87FF, "2KB XRAM"),
            new RegCategory(0x9000, 0x94FF, "PD CSR"),
            new RegCategory(0xA000, 0xA0FF, "USB CSR"),
            new RegCategory(0xF000, 0xF1FF, "SM CSR"),
        };


        /// <summary>
        /// DMA_BUFFER and the RegAdr_FW_* addresses below (0x85F0, 0x8700–0x870F) all fall inside
        /// the 0x8000–0x87FF range of RegCatList_Dump.
        /// </summary>
        public const ushort DMA_BUFFER = 0x8600;
        public const ushort OFF_FIRMWARE_VERSION = 508; // 0x01FC
        public const string DESC_VER_ODM = "ODM Version";
        public const string DESC_VER_FW = "Firmware Version";

        public const ushort RegAdr_VER_ODM = 0x90F4;
        public const ushort RegAdr_VER_FW = 0x90F8;
        public const ushort RegAdr_FW_I2CM_ACTUATOR = 0x85F0;
        public const ushort RegAdr_FW_TRIM_DATA = 0x8700;
        public const ushort RegAdr_FW_KNLSTATUS = 0x870C;
        public const ushort RegAdr_FW_HOST_FLAG = 0x870D;
        public const byte HF_903_UPDATE = 0x01;
        public const ushort RegAdr_FW_HEARTBEAT = 0x870E;
        public const ushort RegAdr_FW_SIGNATURE = 0x870F;

        public const ushort RegAdr_909A = 0x909A;

        /// <summary>
        /// The rval_ values in each block are single bits from 0x01 to 0x80, so they combine with
        /// OR and are tested with AND, e.g. rval_SRC_TRY_OPT | rval_SNK_TRY_OPT = 0x30.
        /// </summary>
        public const byte rval_SNK_STS_WAIT5V_EN = 0x01;
        public const byte rval_DISABLE_DROLECHK = 0x02;
        public const byte rval_PD_GOOGLE_OPT = 0x04;
        public const byte rval_VCONN_AON = 0x08;
        public const byte rval_SRC_TRY_OPT = 0x10;
        public const byte rval_SNK_TRY_OPT = 0x20;
        public const byte rval_TYPC_CUR_FLAG_OPT = 0x40;
        public const byte rval_SEND_SRCCAP_WAITREQ_EN = 0x80;

        public const ushort RegAdr_90D3 = 0x90D3;

        public const byte rval_TYPC_SOP1_EN = 0x01;
        public const byte rval_TYPC_SOP2_EN = 0x02;

        public const ushort RegAdr_DPM_EXT_DATA = 0x9200;

        public const ushort RegAdr_9350 = 0x9350;

        public const byte rval_RX_EXT_DATA_EN = 0x01;
        public const byte rval_REV_NOCHK_EN = 0x02;
        public const byte rval_HW_AUTO_GS_EN = 0x04;
        public const byte rval_FRS_GETSNKCAP_EN = 0x08;
        public const byte rval_FRS_INIT_TOUT_EN = 0x10;
        public const byte rval_FRS_REQ_CHK_EN = 0x20;
        public const byte rval_INT_CAB_DICCOVID_EN = 0x40;
        public const byte rval_PEL_CA_IDLE_EN = 0x80;

        public const ushort RegAdr_9351 = 0x9351;

        public const byte rval_HW_CA_EN = 0x01;
        public const byte rval_HW_CA_DETACH_VALUE = 0x02;

        public const ushort RegAdr_935C = 0x935C;

        public const byte rval_MCU_EXTEND_CTL = 0x01;
        public const byte rval_MCU_LEN_CTL = 0x02;
        public const byte rval_MCU_REV_CTL = 0x04;
        public const byte rval_MCU_PORTPR_CTL = 0x08;
        public const byte rval_MCU_PORTDR_CTL = 0x10;
        public const byte rval_MCU_TYPE_CTL = 0x20;
        public const byte rval_MCU_CHUNK_CTL = 0x40;
        public const byte rval_MCU_CHUNKNUM_CTL = 0x80;

        public const ushort RegAdr_9420 = 0x9420;

        public const byte rval_PEL_SRST_CTL = 0x01;
        public const byte rval_PEL_SRC_CTL = 0x02;
        public const byte rval_PEL_SINK_CTL = 0x04;
        public const byte rval_PEL_DUAL_CTL = 0x08;
        public const byte rval_PEL_FRS_CTL = 0x10;
        public const byte rval_PEL_DRSWAP_CTL = 0x20;
        public const byte rval_PEL_PING_CTL = 0x40;
        public const byte rval_PEL_SVDM_CTL = 0x80;

        public const ushort RegAdr_CHIP = 0xF000;
        public const byte rval_RST_MODE_0_TO_1 = 0;
        public const byte rval_RST_MODE_0 = 2;
        public const ushort RegAdr_RCTRL_1_0 = 0xF014;
        public const ushort RegAdr_RCTRL_1_1 = 0xF015;
        public const ushort RegAdr_RCTRL_1_2 = 0xF016;
        /// <summary>
        /// This is a two-bit field at bits 3..2. A register byte of 0x08 reads as (0x08 &amp; 0x0C)
        /// &gt;&gt; 2 = 2, and writing field value v means (old &amp; ~0x0C) | (v &lt;&lt; 2).
        /// </summary>
        public const byte rmsk_MCU_RST_MODE = /* 0b0000_1100 */ 0x0C;
        public const byte rsht_MCU_RST_MODE = 2;
        public const ushort RegAdr_RCTRL_1_3 = 0xF017;

        public const ushort RegAdr_WDG_RSTCNT_VALUE = 0xF023;

        /// <summary>
        /// Evaluates to 0xF0FC. The lock field is its low two bits, with mask 0x03 and no shift.
        /// </summary>
        public const ushort RegAdr_F0FC_LOCK_OPT = 0xF000 | 0x0FC;
        public const byte rmsk_SYSTEM_REG_LOCK = /* 0b0000_0011 */ 0x03;
        public const byte rsht_SYSTEM_REG_LOCK = 0;
        public const ushort RegAdr_MISC_OPT0_B0 = 0xF194;
        public const byte rval_MISC_OPT0_MCU_MWAIT_EN = 0x01;
        public const byte rval_MISC_OPT0_MCU_MWAIT_FORCE_0 = 0x02;
        public const byte rval_MISC_OPT0_MCU_MWAIT_FROM_ALB_ARB = 0x04;
        public const byte rval_MISC_OPT0_MCU_MWAIT_EXTEND_N_CLK = 0x08;
        /// <summary>
        /// The upper nibble holds a count of 0–15, read as (value &amp; 0xF0) &gt;&gt; 4, so 0x35
        /// gives 3. The low four bits are the four single-bit rval_MISC_OPT0 values above.
        /// </summary>
        public const byte rmsk_MISC_OPT0_MCU_MWAIT_EXTEND_CLK_NUM = 0xF0;
        public const byte rsht_MISC_OPT0_MCU_MWAIT_EXTEND_CLK_NUM = 4;
        public const ushort RegAdr_MISC_OPT0_B1 = 0xF195;
        public const byte rval_MISC_OPT0_MCU_MWAIT_PRAM_RW = 0x01;
        public const byte rval_MISC_OPT0_FORCE_SR_SW_REXT = 0x02;
        public const byte rval_MISC_OPT0_FORCE_SR_SW_REXT_VALUE = 0x04;
        public const ushort RegAdr_MISC_OPT0_B2 = 0xF196;
        public const ushort RegAdr_MISC_OPT0_B3 = 0xF197;

        /// <summary>
        /// SPI ROM Address. 24 bits.
        /// </summary>
        public const ushort RegAdr_ROMLD_DMA_ROM_ADDR = 0xF1B0;
        /// <summary>
        /// System External SRAM Address. 16 bits. MSB(High Byte) to LSB(Low Byte).
        /// </summary>
        public const ushort RegAdr_ROMLD_DMA_BUF_ADDR = 0xF1B4;
        /// <summary>
        /// SPI ROM Read Size, BYTE
        /// </summary>
        public const ushort RegAdr_ROMLD_DMA_LEN = 0xF1B8;
        public const ushort RegAdr_ROMLD_CMD_WRITE_DBUF = 0xF1BC;
        public const ushort RegAdr_ROMLD_CMD_READ_DBUF = 0xF1BD;
        /// <summary>
        /// The rval_ROMLD_CMD values below are sequential codes from 0x01 to 0x0A rather than
        /// single bits, so two of them cannot be combined with OR.
        /// </summary>
        public const ushort RegAdr_ROMLD_CMD = 0xF1C0;
        /// <summary>
        /// DMA SPI ROM address
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_AUTO_DMA_READ = 0x01;
        /// <summary>
        /// Byte Write
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_BYTE_WRITE = 0x02;
        /// <summary>
        /// Byte Write End
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_BYTE_WRITE_END = 0x03;
        /// <summary>
        /// Byte Read
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_BYTE_READ = 0x04;
        /// <summary>
        /// Byte Read End
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_BYTE_READ_END = 0x05;
        /// <summary>
        /// Manual DMA Write
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_MANUAL_DMA_WRITE = 0x06;
        /// <summary>
        /// Manual DMA Read
        /// </summary>
        public const byte rval_ROMLD_CMD_SPI_MANUAL_DMA_READ = 0x07;
        public const byte rval_ROMLD_CMD_SPI_HWSET_READ = 0x08;
        public const byte rval_ROMLD_CMD_XDATA_HWSET_READ = 0x09;
        public const byte rval_ROMLD_CMD_XDATA_DMA_READ = 0x0A;

        public const ushort RegAdr_ROMLD_CMD_RUNNING_FLAG = 0xF1C1;
        public const byte rval_ROMLD_CMD_RUNNING_FLAG = 0x01;
        /// <summary>
        /// Hardware Setting Check
        /// </summary>
        public const ushort RegAdr_ROMLD_F1C4 = 0xF1C4;
        /// <summary>
        /// The F1C4 and F1C5 masks are single bits, each tested as (value &amp; mask) != 0 with no
        /// shift.
        /// </summary>
        public const byte rmsk_F1C4_HWSET_CRC_CHK_EN = 0x01;
        public const byte rmsk_F1C4_READ_HWSET_CRC_FAIL = 0x02;
        public const ushort RegAdr_ROMLD_F1C5 = 0xF1C5;
        public const byte rmsk_F1C5_DMA_CRC_CHK_EN = 0x01;
        public const byte rmsk_F1C5_DMA_CAL_CRC_ONLY = 0x02;
        public const byte rmsk_F1C5_DMA_RD_CRC_CHK_FAIL = 0x10;
        /// <summary>
        /// DMA CRC16 from external ROM
        /// </summary>
        public const ushort RegAdr_DMA_XOR_VALUE = 0xF1C6;
        /// <summary>
        /// CRC initial value
        /// </summary>
        public const ushort RegAdr_DMA_CRC_INIT_VALUE = 0xF1C8;
        /// <summary>
        /// DMA CRC16 Check Value
        /// </summary>
        public const ushort RegAdr_DMA_CRC_CHK_VALUE = 0xF1CC;
        public const ushort RegAdr_F1DC_ROMLD_OPT_0 = 0xF1DC;
        /// <summary>
        /// SPI ROM Bitwidth
        /// </summary>
        public const byte rmsk_F1DC_SPI_BITWIDTH = /* 0b0000_0111 */ 0x07;
        /// <summary>
        /// With a shift of 0, the bitwidth field reads as value &amp; 0x07, giving a range of 0–7.
        /// </summary>
        public const byte rsht_F1DC_SPI_BITWIDTH = 0;
        /// <summary>
        /// Hardware Setting CRC16 Check Value
        /// </summary>
        public const ushort RegAdr_HWSET_CHK_CRC_VALUE = 0xF1D4;

        public const ushort RegAdr_F1F0_ROMLD_BOOT_2 = 0xF1F0;
        public const ushort RegAdr_F1F1_ROMLD_BOOT_2 = 0xF1F1;
        /// <summary>
        /// The byte splits into two nibbles with the same four flags. Bits 0–3 carry the _0 set and
        /// bits 4–7 the _1 set, so each _1 mask is its _0 mask shifted left by 4 (0x01 → 0x10).
        /// </summary>
        public const byte rmsk_F1F1_SPI_HWSET_ID_FAIL_0 = 0x01;
        public const byte rmsk_F1F1_SPI_HWSET_FAIL_0 = 0x02;
        public const byte rmsk_F1F1_SPI_FW_FAIL_0 = 0x04;
        public const byte rmsk_F1F1_SPI_WDG_FAIL_0 = 0x08;
        public const byte rmsk_F1F1_SPI_HWSET_ID_FAIL_1 = 0x10;
        public const byte rmsk_F1F1_SPI_HWSET_FAIL_1 = 0x20;
        public const byte rmsk_F1F1_SPI_FW_FAIL_1 = 0x40;
        public const byte rmsk_F1F1_SPI_WDG_FAIL_1 = 0x80;
        public const ushort RegAdr_F1F2_ROMLD_BOOT_2 = 0xF1F2;
        /// <summary>
        /// BOOT_DONE and BOOT_CHK_OK are bits 4 and 5 of 0xF1F2. These masks and the ones for
        /// 0xF1F3 and 0xF1F4 are single bits tested with AND.
        /// </summary>
        public const byte rmsk_F1F2_BOOT_DONE = 0x10;
        public const byte rmsk_F1F2_BOOT_CHK_OK = 0x20;
        public const ushort RegAdr_F1F3_ROMLD_BOOT_2 = 0xF1F3;
        public const byte rmsk_F1F3_HWSET_SEL = 0x04;
        public const ushort RegAdr_F1F4_ROMLD_BOOT_3 = 0xF1F4;
        public const byte rmsk_F1F4_RE_BOOT_WR = 0x01;

        /// <summary>
        /// Clears the arrays in place, so any reference to them that other code already holds sees
        /// the zeros too.
        /// </summary>
        public static void Clear_VerInfo()
        {
            RegVal_CHIP_ID = 0;
            Array.Clear(RegVal_VER_ODM, 0, RegVal_VER_ODM.Length);
            Array.Clear(RegVal_VER_FW, 0, RegVal_VER_FW.Length);
        }

        /// <summary>
        /// Prints the current static values without reading hardware. The chip ID shows as two hex
        /// digits, and the byte arrays as hyphen-separated hex from BitConverter.ToString, e.g.
        /// {0x01, 0x02, 0x0A, 0xFF} → "01-02-0A-FF".
        /// </summary>
        public static void Show_VerInfo()
        {
            CaUtil.StdOut_Content(1, "Version Information");
            CaUtil.StdOut_Content(2, "Chip ID: {0:X2}", RegVal_CHIP_ID);
            CaUtil.StdOut_Content(2, "{0}: {1}", DESC_VER_ODM, BitConverter.ToString(RegVal_VER_ODM));
            CaUtil.StdOut_Content(2, "{0}: {1}", DESC_VER_FW, BitConverter.ToString(RegVal_VER_FW));
        }

    }
}
