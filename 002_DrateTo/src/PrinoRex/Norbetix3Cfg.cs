/*
 * Keeps the kernel status data in static fields shared across the program: sizes and addresses,
 * raw byte buffers each paired with a _Frozen copy, decoded objects, register lists and an encoder
 * trace queue. Initiate creates the receiver objects and zeroes every buffer and list. It must run
 * before ParseData(typeof(KnlSts_Rx)), since rxList starts with null entries. ParseData decodes
 * only from the _Frozen buffers into rxList, usbP, usbS, encInfo and tx. EncTrace_Add fills the
 * trace queue and EncTrace_ParseData drains it oldest first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DrateTo.PrinoRex
{
    public class Norbetix3Cfg
    {
        // ================================ Static-readonly (constant value) ================================
        public const int ENC_QP_COUNT = 12;
        public const int USB_COUNT = 2;
        public const int RX_COUNT = 4;
        public const int KNL_ENC_TRACE_COUNT = (sizeof(uint) + sizeof(uint) + 5);      // (=13)
        /// <summary>
        /// Bytes per receiver slot; the four slots lie back to back, so the receiver buffers hold
        /// 224 bytes.
        /// </summary>
        public const int KNL_RX_STS_COUNT = 56;
        public const int KNL_USB_STS_COUNT = 80;
        public const int ENC_INFO_COUNT = 100;
        public const int KNL_TX_STS_COUNT = 464;
        public const uint ADR_KERNEL_CFG = 0x2000_0000;
        public const uint ADR_KERNEL_INFO = 0x2000_0200;
        public const uint ADR_KERNEL_INFO_RX = (ADR_KERNEL_INFO + 0x000);
        public const uint ADR_KERNEL_STATUS = 0x2000_0400;
        public const uint ADR_KERNEL_STATUS_ENC_TRACE = (ADR_KERNEL_STATUS + 0x000);
        public const uint ADR_KERNEL_STATUS_USB = (ADR_KERNEL_STATUS + 0x020);
        public const uint ADR_ENC_INFO = 0x2000_0500;
        public const uint ADR_CTL_QPINIT = (ADR_ENC_INFO + 0x020);
        public const uint ADR_CTL_QPIFRAME = (ADR_ENC_INFO + 0x021);
        public const uint ADR_CTL_GOPSIZE = (ADR_ENC_INFO + 0x022);
        public const uint ADR_TX_INFO = 0x2000_1000;
        public const uint REQ_00_H2D_ENC_INFO = 0x8000_0000;
        public const uint REQ_00_H2D_OSD_INFO = 0x4000_0000;
        public const uint REQ_00_D2H_SYNC = 0x0000_0001;
        // ================================ Static-readonly (Log) ================================
#pragma warning disable CS0414
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
#pragma warning restore CS0414
        // ================================ Static variable ================================
        public static bool P_PPWER = false;
        public static bool S_PPWER = false;
        public static ALRATRO_USB_ROS P_UsbRos = ALRATRO_USB_ROS.Undefined;
        public static ALRATRO_USB_ROS S_UsbRos = ALRATRO_USB_ROS.Undefined;

        public static uint trace_TimeStamp = 0;
        /// <summary>
        /// Oldest record at index 0; each entry is the array passed to EncTrace_Add, stored by
        /// reference.
        /// </summary>
        public static List<byte[]> trace_BufList = new List<byte[]>();

        /// <summary>
        /// Each raw buffer has a _Frozen twin of the same size. ParseData reads only the _Frozen
        /// ones, so decoding sees whatever was last copied into them.
        /// </summary>
        public static byte[] buf_KnlRxStatus = new byte[KNL_RX_STS_COUNT * RX_COUNT];
        public static byte[] buf_KnlRxStatus_Frozen = new byte[KNL_RX_STS_COUNT * RX_COUNT];
        public static byte[] buf_KnlUsbStatus = new byte[KNL_USB_STS_COUNT * USB_COUNT];
        public static byte[] buf_KnlUsbStatus_Frozen = new byte[KNL_USB_STS_COUNT * USB_COUNT];
        public static byte[] buf_EncInfo = new byte[ENC_INFO_COUNT];
        public static byte[] buf_EncInfo_Frozen = new byte[ENC_INFO_COUNT];
        public static byte[] buf_KnlTxStatus = new byte[KNL_TX_STS_COUNT];
        public static byte[] buf_KnlTxStatus_Frozen = new byte[KNL_TX_STS_COUNT];

        public static KnlSts_Rx[] rxList = new KnlSts_Rx[RX_COUNT];
        public static KnlSts_Usb usbP = new KnlSts_Usb();
        public static KnlSts_Usb usbS = new KnlSts_Usb();
        public static EncInfo encInfo = new EncInfo();
        public static KnlSts_Tx tx = new KnlSts_Tx();

        public static List<R32> RegReadList = new List<R32>();
        public static List<R32> RegWriteList = new List<R32>();

        public static uint ReqObject_00 = 0;
        public static Req_EncInfo reqEncInfo = new Req_EncInfo();


        // ================================ Static method ================================
        public static void Initiate()
        {
            // Replaces the receiver objects with fresh defaults and empties the trace queue under
            // the lock. It then zeroes every buffer and rebuilds RegReadList with eight entries
            // whose values start at zero.
            for (int i = 0; i < RX_COUNT; i++) rxList[i] = new KnlSts_Rx();
            EncTrace_Init();
            Array.Clear(buf_KnlRxStatus, 0, buf_KnlRxStatus.Length);
            Array.Clear(buf_KnlRxStatus_Frozen, 0, buf_KnlRxStatus_Frozen.Length);
            Array.Clear(buf_KnlUsbStatus, 0, buf_KnlUsbStatus.Length);
            Array.Clear(buf_KnlUsbStatus_Frozen, 0, buf_KnlUsbStatus_Frozen.Length);
            Array.Clear(buf_EncInfo, 0, buf_EncInfo.Length);
            Array.Clear(buf_EncInfo_Frozen, 0, buf_EncInfo_Frozen.Length);
            Array.Clear(buf_KnlTxStatus, 0, buf_KnlTxStatus.Length);
            Array.Clear(buf_KnlTxStatus_Frozen, 0, buf_KnlTxStatus_Frozen.Length);

            RegReadList.Clear();
            RegReadList.Add(new R32(0x4002_0800, 0x00000000, 0x00000000));

            RegReadList.Add(new R32(ALRATRO.RegAdr_IMP1(0), 0x00000000, 0x00000000));
            RegReadList.Add(new R32(ALRATRO.RegAdr_IMP2(0), 0x00000000, 0x00000000));
            RegReadList.Add(new R32(ALRATRO.RegAdr_IMP3(0), 0x00000000, 0x00000000));
            RegReadList.Add(new R32(ALRATRO.RegAdr_UVC1(0), 0x00000000, 0x00000000));
            RegReadList.Add(new R32(ALRATRO.RegAdr_UVC2(0), 0x00000000, 0x00000000));

            RegReadList.Add(new R32(ALRATRO.RegAdr_UVC1(3), 0x00000000, 0x00000000));
            RegReadList.Add(new R32(ALRATRO.RegAdr_UVC2(3), 0x00000000, 0x00000000));

            RegWriteList.Clear();
        }
        /// <summary>
        /// Linear search that returns the value of the first entry with a matching address. An
        /// unlisted address yields 0, the same result as a register that reads 0.
        /// </summary>
        public static uint GetRegValue(uint addr)
        {
            foreach (R32 reg in RegReadList)
            {
                if (reg.addr == addr) return reg.value;
            }

            return 0x00000000;
        }

        /// <summary>
        /// Same lookup with the value ANDed by mask; value 0x1234_5678 with mask 0x0000_FFFF gives
        /// 0x5678.
        /// </summary>
        public static uint GetRegValue(uint addr, uint mask)
        {
            foreach (R32 reg in RegReadList)
            {
                if (reg.addr == addr) return reg.value & mask;
            }

            return 0x00000000;
        }

        public static void EncTrace_Init()
        {
            lock (Norbetix3KnlEngine.objLock)
            {
                trace_TimeStamp = 0;
                trace_BufList.Clear();
            }
        }

        /// <summary>
        /// Drops a record only when its first four bytes equal the last stored timestamp, so
        /// timestamps 5, 5, 7, 5 queue as 5, 7, 5. Because trace_TimeStamp starts at 0, a first
        /// record stamped 0 is dropped. It changes the same fields that the other trace methods
        /// guard with Norbetix3KnlEngine.objLock.
        /// </summary>
        public static void EncTrace_Add(byte[] bData)
        {
            uint ts = BitConverter.ToUInt32(bData, 0);
            if (ts == trace_TimeStamp) return;

            trace_TimeStamp = ts;
            trace_BufList.Add(bData);
        }

        /// <summary>
        /// Takes the oldest record under the lock and decodes its first 13 bytes after the lock is
        /// released. Returns false and leaves trace untouched when the queue is empty. An entry
        /// shorter than 13 bytes makes BlockCopy throw before the entry is removed.
        /// </summary>
        public static bool EncTrace_ParseData(ref KnlSts_EncTrace trace)
        {
            byte[] bData = new byte[KNL_ENC_TRACE_COUNT];

            lock (Norbetix3KnlEngine.objLock)
            {
                if (trace_BufList.Count == 0) return false;

                Buffer.BlockCopy(trace_BufList[0], 0, bData, 0, bData.Length);
                trace_BufList.RemoveAt(0);
            }
            
            KnlSts_EncTrace.ParseData(ref trace, bData);

            return true;
        }

        /// <summary>
        /// Picks the target by exact type; any other type returns without effect.
        /// </summary>
        public static void ParseData(Type type)
        {
            if(type == typeof(KnlSts_Rx))
            {
                for(int i = 0; i < RX_COUNT; i++) rxList[i].ParseData(buf_KnlRxStatus_Frozen, (KNL_RX_STS_COUNT * i));
                return;
            }
            
            if (type == typeof(KnlSts_Usb))
            {
                usbP.ParseData(buf_KnlUsbStatus_Frozen, 0);
                // usbS reads the second slot, starting 80 bytes in.
                usbS.ParseData(buf_KnlUsbStatus_Frozen, KNL_USB_STS_COUNT);
                return;
            }

            if (type == typeof(EncInfo))
            {
                encInfo.ParseData(buf_EncInfo_Frozen);
                return;
            }

            if (type == typeof(KnlSts_Tx))
            {
                tx.ParseData(buf_KnlTxStatus_Frozen, 0);
                return;
            }
        }

        
    }
}
