/*
 * Keeps the current error as process-wide static state. SetError puts the code into
 * Environment.ExitCode, stores the message in Err_Description and logs both through log4net;
 * Initiate resets the code to Err_Success and clears the message. Codes are Int32 constants
 * grouped by range, and the aliases, the Code enum and ErrType map further names onto the same
 * values. Each SetError overwrites the previous one, so only the last error remains.
 */
using log4net;
using System;
using System.Reflection;

namespace DrateTo.Util
{
    public class ErrCode
    {
        /// <summary>
        /// A logger named after this class, resolved once through reflection when the type
        /// initializes.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Formal 
        public const string ErrMsg_Ok = "Process Finished. ";
        public const string ErrMsg_Failed = "Process Failed. ";

        #region Result Code
        // Result 
        public const Int32 Err_Success = 0x00;
        public const Int32 Err_Failed = 0x01;
        public const Int32 Err_Invalid_Parameter = 0x02;
        public const Int32 Err_LoadFile_Failed = 0x03;
        public const Int32 Err_CRC_Error = 0x04;
        public const Int32 Err_FileSize_OverLimit = 0x05;
        public const Int32 Err_FileSize_NotMatch = 0x06;
        public const Int32 Err_NotSupportThisChip = 0x08;
        public const Int32 Err_FlashId_NotFound = 0x09;
        public const Int32 Err_I2C_Actuator_Error = 0x0A;

        public const Int32 Err_UsbDevice_NotFound = 0xC8;
        public const Int32 Err_UsbDevice_Init_Failed = 0xC9;
        public const Int32 Err_Usb_ReadWrite_Failed = 0xCA;
        public const Int32 Err_JLink_Connect_Failed = 0xCB;

        // Boot Status
        public const Int32 Err_BootStatus_Error = 0x12C;
        // ISP Flow
        public const Int32 Err_Isp_Failed = 0x3E8;
        public const Int32 Err_Isp_GenImg_Failed = 0x3E9;
        public const Int32 Err_Isp_HwSignature_Invalid = 0x3EA;
        public const Int32 Err_Isp_GetInformationFromFile_Failed = 0x3EB;
        public const Int32 Err_Isp_Verify_Failed = 0x3EC;

        // Boot
        public const Int32 Err_EJ899_BootStatus_Error = 0x44C;
        // I2CM
        public const Int32 Err_MCU_I2CM_Failed = 0x7D0;
        // SPI
        public const Int32 Err_SPI_Failed = 0x834;
        // DDC2BI
        public const Int32 Err_DDC2BI_Failed = 0xBB8;
        public const Int32 Err_DDC2BI_Timeout = 0xBB9;

        // PD Status
        public const Int32 Err_Vconn_Enable = 0x238C;
        public const Int32 Err_Enter_Mode = 0x238D;
        public const Int32 Err_Exit_Mode = 0x238E;
        public const Int32 Err_903_ReadReg = 0x238F;
        public const Int32 Err_903_WriteReg = 0x2390;
        public const Int32 Err_903_RW_Reg = 0x2391;

        // MTP
        public const Int32 Err_Mtp_Init = 0x23F0;
        public const Int32 Err_Mtp_End = 0x23F1;
        public const Int32 Err_Mtp_Sector_Erase = 0x23F2;
        public const Int32 Err_Mtp_Sector_Write = 0x23F3;
        public const Int32 Err_Mtp_Sector_Read = 0x23F4;

        // Codes under the names the ISP and image code use
        public const Int32 Ec_IspParam_Invalid = Err_Invalid_Parameter;
        public const Int32 Ec_Flash_NotSupport = Err_FlashId_NotFound;
        public const Int32 Ec_FileSize_OverLimit = Err_FileSize_OverLimit;

        /// <summary>
        /// Codes for the command-line tool, passed as (int)ErrCode.Code.X.
        /// </summary>
        public enum Code
        {
            Success = Err_Success,
            GeneralError = Err_Failed,
            ParameterInvalid = Err_Invalid_Parameter,
        }

        /// <summary>
        /// Kinds of failure, as codes.
        /// </summary>
        public static class ErrType
        {
            // Computed and stored check values differ.
            public const Int32 Inconsistent = Err_CRC_Error;
        }
        #endregion Result Code

        #region Fields
        /// <summary>
        /// Holds the message of the most recent SetError call; read it together with
        /// Environment.ExitCode.
        /// </summary>
        public static string Err_Description = "";

        #endregion Fields

        public static void Initiate()
        {
            // Environment.ExitCode becomes the process exit code when the process ends, unless
            // Main returns a value.
            Environment.ExitCode = Err_Success;
            Err_Description = "";
        }

        /// <summary>
        /// A call with a single int after the message binds here as an exact match, not to the
        /// params overload, and the message is stored without formatting.
        /// </summary>
        public static void SetError(string strMsg, Int32 Err_Code)
        {
            Environment.ExitCode = Err_Code;
            Err_Description = strMsg;
            log.Error(string.Format("[Err={0}]: {1}", Environment.ExitCode, Err_Description));
        }

        /// <summary>
        /// The message is a composite format string, so literal braces must be doubled or
        /// string.Format throws FormatException; the code set here is Err_Failed.
        /// </summary>
        public static void SetError(string strMsg, params object[] args)
        {
            Environment.ExitCode = Err_Failed;
            Err_Description = string.Format(strMsg, args);
            log.Error(string.Format("[Err={0}]: {1}", Environment.ExitCode, Err_Description));
        }

        /// <summary>
        /// Same formatting rule with a caller-chosen code: SetError(ErrCode.Err_SPI_Failed, "bus
        /// {0}", 2) sets exit code 0x834 and the message "bus 2".
        /// </summary>
        public static void SetError(int Err, string strMsg, params object[] args)
        {
            Environment.ExitCode = Err;
            Err_Description = string.Format(strMsg, args);
            log.Error(string.Format("[Err={0}]: {1}", Environment.ExitCode, Err_Description));
        }

        /// <summary>
        /// As above, for codes kept as uint (cast from error-code enums).
        /// </summary>
        public static void SetError(uint Err, string strMsg, params object[] args)
        {
            SetError((int)Err, strMsg, args);
        }
    }
}
