/*
 * Defines the byte layout of the UCSI data structure shared between the OPM and the PPM, as field
 * sizes and offsets. Each offset is built from the previous offset plus a size. Worked through,
 * VERSION sits at 0, RESERVED at 2, CCI at 4, CONTROL at 8, MESSAGE_IN at 16 and MESSAGE_OUT at
 * 32, giving 48 bytes in total.
 */
using Microsoft.Win32.SafeHandles;
using static DrateTo.Util.Win32;
using DrateTo.Util;

namespace DrateTo
{
    public class UcsiUtil
    {
        public const int UCSI_VERSION_SIZE = 2;
        public const int UCSI_CCI_SIZE     = 4;
        public const int UCSI_CONTROL_SIZE = 8;
        public const int UCSI_MESSAGE_IN_SIZE  = 16;
        public const int UCSI_MESSAGE_OUT_SIZE = 16;

        public const int UCSI_OFF_VERSION      = 0;                                 /* UCSI规范的BCD版本标识符。 */
        public const int UCSI_OFF_RESERVED     = UCSI_OFF_VERSION                   /* 保留。 */
                                                + UCSI_VERSION_SIZE;
        public const int UCSI_OFF_CCI          = UCSI_OFF_RESERVED                  /* 由PPM用于传达命令完成、连接器改变、警告和错误状态信息。 */
                                                + UCSI_VERSION_SIZE;

        public const int UCSI_OFF_CONTROL      = UCSI_OFF_CCI                       /* 由OPM用于向PPM发出命令。 */
                                                + UCSI_CCI_SIZE;
        /// <summary>
        /// Inside the 8-byte CONTROL block, the command code is byte 8, the data length is byte 9,
        /// and the command-specific parameters start at byte 10.
        /// </summary>
        public const int UCSI_OFF_COMMAND      = UCSI_OFF_CONTROL + 0x00;           /* 要由PPM执行的命令。 */
        public const int UCSI_OFF_DATA_LENGTH  = UCSI_OFF_CONTROL + 0x01;           /* 数据长度。 */
        public const int UCSI_OFF_COMMAND_SPEC = UCSI_OFF_CONTROL + 0x02;           /* 命令特定参数。 */


        public const int UCSI_OFF_MESSAGE_IN   = UCSI_OFF_CONTROL                   /* 传入(PPM->OPM)消息数据块。 */
                                                + UCSI_CONTROL_SIZE;
        public const int UCSI_OFF_MESSAGE_OUT  = UCSI_OFF_MESSAGE_IN                /* 传出(OPM->PPM)消息数据块。 */
                                                + UCSI_MESSAGE_IN_SIZE;



    }

}
