/*
 * Holds the settings for one ISP job as plain public fields, plus a small address, length and
 * description record. Neither class has behaviour: IspInfo's constructor is empty, so every value
 * comes from its field initializer, and callers set only the fields their chip and operation need.
 * Many fields carry inline notes that limit them to one chip family, and nothing here checks that
 * they agree with chip or op.
 */
using log4net;
using System.Reflection;

using DrateTo.Util;

namespace DrateTo.FunIsp
{
    /// <summary>
    /// BlockInfo is a plain record: its constructor stores all three values as given, with no check
    /// on Addr or Len, and Desc stays empty when it is omitted.
    /// </summary>
    public class BlockInfo
    {
        public uint Addr = 0;
        public uint Len = 0;
        public string Desc = "";

        public BlockInfo(uint addr, uint len, string desc = "")
        {
            this.Addr = addr;
            this.Len = len;
            this.Desc = desc;
        }
    }
    public class IspInfo
    {

        public const string MTP_Check = "------------------------------------------------------------ [MTP Check] ";
        public const string Cli_EJ899_ISP = "-ej899-isp";



        /* PUBLIC ATTRIBUTE */

        public DrateTo.Util.ChipType chip;
        public DrateTo.Util.FlashType flashType;
        public int Partial_Offset;
        public int Partial_Size;
        /// <summary>
        /// Start, End and Size are stored separately and nothing here keeps Size equal to a
        /// difference of the other two, so whoever fills them must keep them consistent.
        /// </summary>
        public int OpAddr_Start;
        public int OpAddr_End;
        public int OpAddr_Size;
        public DrateTo.Util.EJ899_AccPath accPath;
        public DrateTo.Util.ALRATRO_AccPath alratro_AccPath;
        public DrateTo.Util.ImageType alratro_ImageSelect;
        public DrateTo.Util.EJ732_ImageType ej732_ImageSelect;
        public DrateTo.Util.EJ732_AccPath ej732_AccPath;



        /// <summary>
        /// Starts as IspOp.Unknow, so a job whose operation is never set keeps that value.
        /// </summary>
        public IspOp op = IspOp.Unknow;
        public bool IsCompare = false;

        public int nSpecifiedSize = 0;
        public IspAccPathCfg accPathCfg = IspAccPathCfg.None;

        public int nFlashSize = 0;
        public int SWD_Speed = 1000; //useless, default value
        public int SPI_Clock = 50; //useless, default value, EJ713 is fixed 500kHz
        /// <summary>
        /// Defaults to -1, which no zero-based index can equal, so an unset interface number
        /// differs from interface 0.
        /// </summary>
        public int nDeviceItfNum = -1;
        public int nResetDelayCheck = 0;

        public bool IseMarker = false;
        public bool eMarker_SOP2 = false;
        public byte I2C_Addr = 0;
        public ushort I2C_Clock = 0;
        public byte I2C1_Addr = 0;
        public ushort I2C1_Clock = 0;

        public string strAccPathCfg = "";
        public string strFileName = "";
        public string strFileName_1 = "";
        public string strDevicePath = ""; // Path of used i2c device driver

        public bool bCheckCrc32 = false;
        public bool bDisableChipReset = false;
        public bool bEnableBackup = false;
        public bool bDualPort = false; //for [EJ899_eMarker_SPI]
        public bool bVersionUpgradeCheck = false; //for [EJ899_eMarker_SPI]

        public uint uiCrc32 = 0;

        /// <summary>
        /// Null until assigned, so any code that invokes it must check for null first.
        /// </summary>
        public System.Reflection.MethodInfo InformMethod = null;
        public DrateTo.Util.FlashInfo flashInfo = null;
        public bool Is4BAddr = false;
        public bool IsFull = false;
        public byte Eeprom_I2cAddr = 0;
        public int Eeprom_MemoryCapacity = 0;
        public int Eeprom_PageSize = 0;
        public int Eeprom_WriteTime = 0;
        public bool Recover_FwFunction = false; //only for SAT90X
        public bool MTP_Compare_Skip_FF = false; //only for SAT90X
        public byte I2c0Addr = 0;
        public byte I2c1Addr = 0;

        /// <summary>
        /// Allocated per instance as six zero bytes, so it is never null unless it is reassigned.
        /// </summary>
        public byte[] bTrimData_ToBe_Update = new byte[6]; //only for SAT90X

        public bool Force_DisconnectTypeC = false; //only for SAT90X
        public bool DisconnectTypeC_CC = false; //only for SAT90X
        public bool DisconnectTypeC_VCONN = false; //only for SAT90X

        public bool IsMtpFlash = false;   //only for MoonRover

        public byte Saturn_I2cAddr = 0;

        public byte DCC2BI_ddc_desc_addr = 0;
        public ushort DDC2BI_max_payload_size = 0;
        public bool IsG2 = false; //only for HS


        public IspInfo()
        {
        }
    }
}
