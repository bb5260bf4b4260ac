/*
 * Numeric result codes: 0 is success, 1 and 2 are generic failures, 2xx are device and USB errors,
 * 1xxx are mode and register steps, and 2xxx are MTP steps.
 */
using System;

namespace CyneRoAPI
{
    public class ErrCode
    {
        public const int ERR_SUCCESS = 0;
        public const int ERR_FAILED = 1;
        public const int ERR_INVALID_PARAMETER = 2;

        public const int ERR_DEVICE_INIT = 201;
        public const int ERR_USB_READ_WRITE = 202;
        public const int ERR_VCONN_ENABLE = 1000;
        public const int ERR_ENTER_MODE = 1001;
        public const int ERR_EXIT_MODE = 1002;

        public const int ERR_REG_READ = 1003;
        public const int ERR_REG_WRITE = 1004;
        public const int ERR_REG_WRITE_BYTE = 1005;

        public const int ERR_MTP_INIT = 2000;
        public const int ERR_MTP_END = 2001;
        public const int ERR_MTP_SECTOR_ERASE = 2002;
        public const int ERR_MTP_SECTOR_WRITE = 2003;
        public const int ERR_MTP_SECTOR_READ = 2004;

        /// <summary>
        /// Records only the code, as the process exit code; strMsg and args are not used, and each
        /// call overwrites the previous value.
        /// </summary>
        public static void SetError(int Err, string strMsg, params object[] args)
        {
            Environment.ExitCode = Err;
        }
    }
}
