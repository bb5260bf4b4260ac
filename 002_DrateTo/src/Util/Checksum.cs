/*
 * Computes simple checksums and CRCs over byte arrays or file contents. GenerateCrc reads a file
 * once, stores five results in shared static fields, and can print them in hex. Get_CRC selects
 * CRC-16/ARC, CRC-16/MODBUS or CRC-32 by enum value. The additive, XOR and MODBUS routines are
 * computed inline. Callers read the static fields after GenerateCrc returns true.
 */
using System;
using System.IO.Ports;
using log4net;
using System.Reflection;

namespace DrateTo.Util
{
	/// <summary>
	/// 	CheckSum Checker
	/// </summary>
	public class Checksum
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Common Usage Type

        public static byte CRC_8Bit     = 0;
        /// <summary>
        /// These fields hold the last GenerateCrc results and are shared by all callers.
        /// </summary>
        public static byte CRC_8Bit_2s  = 0;
        public static uint CRC_16_ARC   = 0;
        public static uint CRC_16_MODBUS = 0;
        public static uint CRC_32       = 0;

        public static bool GenerateCrc(string strFile, bool bStdOut = false)
        {
            try
            {
                // Reads the file once, and every algorithm runs over the same buffer.
                if (bStdOut) CaUtil.StdOut_Title("Generate CRC");
                byte[] bData = CaUtil.File_GetData(strFile);
                CRC_8Bit = ComputeAdditionChecksum(bData);
                CRC_8Bit_2s = Util.Crc2s.Calc8Bit(bData);
                CRC_16_ARC = Get_CRC(ChecksumAlg.CRC16_ARC, bData);
                CRC_16_MODBUS = Get_CRC(ChecksumAlg.CRC16_MODBUS, bData);
                CRC_32 = Get_CRC(ChecksumAlg.CRC32, bData);
                if (bStdOut)
                {
                    CaUtil.StdOut_Content(1,"Checksum: {0:X2} / {1:X2}", CRC_8Bit, CRC_8Bit_2s);
                    CaUtil.StdOut_Content(1,"CRC-16(ARC): {0:X4}", CRC_16_ARC);
                    CaUtil.StdOut_Content(1,"CRC-16(MODBUS): {0:X4}", CRC_16_MODBUS);
                    CaUtil.StdOut_Content(1,"CRC-32: {0:X8}", CRC_32);
                }
                return true;
            } catch (System.Exception e)
            {
                // On failure, the error is recorded and logged. Fields assigned before the
                // exception keep their new values, and the others keep their earlier ones.
                ErrCode.SetError(e.Message);
                log.Error(e);
            }
            return false;
        }

        /// <summary>
		/// 	Get Checksum or CRC
		/// </summary>
		/// <param name="type">CHKS_TYPE</param>
		/// <param name="bData">data</param>
		/// <returns></returns>
		public static uint Get_CRC(ChecksumAlg type, byte[] bData)
		{
			// An algorithm value without a case here returns 0.
			switch(type) {
				case (ChecksumAlg.CRC16_ARC ):
                    Crc16_Arc crc16Arc = new Crc16_Arc();
                    return crc16Arc.ComputeChecksum(bData);
				case (ChecksumAlg.CRC16_MODBUS ):
					return CRC16_MODBUS(bData);
				case (ChecksumAlg.CRC32 ):
					Crc32 crc32 = new Crc32();
					// A fresh accumulator is used for each call, so results never carry over
					// between calls.
					crc32.Clear();
					crc32.Accumulate(bData, 0, bData.Length);
					return crc32.Checksum;					
				default:
					return 0;
			}
		}
		
		public static uint Get_CRC32(byte[] bData, int off, int len)
		{
			Crc32 crc32 = new Crc32();
			crc32.Clear();
			crc32.Accumulate(bData, off, len);
			return crc32.Checksum;			
		}

		/// <summary>
		/// Casts the unsigned offset and length to int and calls the signed overload.
		/// </summary>
		public static uint Get_CRC32(byte[] bData, uint off, uint len)
		{
			return Get_CRC32(bData, (int) off, (int) len);
		}

		/// <summary>
		/// 	Get Checksum or CRC
		/// </summary>
		/// <param name="type">CHKS_TYPE</param>
		/// <param name="strFileName">Name of File</param>
		/// <returns></returns>
		public static uint Get_CRC_FromFile(ChecksumAlg type, string strFileName)
		{
			return Get_CRC(type, CaUtil.File_GetData(strFileName));
		}

		/// <summary>
		/// 	XOR all bytes, for 8-bit result
		/// </summary>
		/// <param name="bData"></param>
		/// <returns></returns>
		public static byte GetXor(byte[] bData)
		{
			// XOR of all bytes; an empty array gives 0.
			byte bChecksum = 0;
			for(int i=0; i<bData.Length; i++)
				bChecksum ^= bData[i];
			return bChecksum;
		}

		// Add all bytes of the data
		public static byte ComputeAdditionChecksum(byte[] data)
		{
			byte sum = 0;
			
			foreach (byte b in data)
			{
				// Byte addition wraps modulo 256, for example 0xFF + 0x02 gives 0x01.
				sum += b;
			}

			return sum;
		}

		/// <summary>
		///  CRC-16 ModBus
		/// </summary>
		/// <param name="ptbuf"></param>
		/// <returns></returns>
		public static ushort CRC16_MODBUS(byte[] ptbuf) {
            // CRC-16/MODBUS starts at 0xFFFF, shifts bits out from the low end with the reflected
            // polynomial 0xA001, and applies no final XOR, so an empty array returns 0xFFFF.
            uint usCrc = 0xffff;
            uint ucbuff, flag;
            for (int i = 0; i < ptbuf.Length; i++) {
                ucbuff = (uint)ptbuf[i];
                ucbuff &= 0xff;
                usCrc ^= ucbuff;
                for (uint j = 0; j < 8; j++) {
                    flag = usCrc & 0x0001;
                    usCrc >>= 1;
                    if (flag != 0)
                        usCrc ^= 0xa001;
                }
            }
            // Only the low 16 bits are kept.
            return (ushort) usCrc;
        }
    }
}
