/*
 * Builds an EJ899 flash image from a generated hardware-setting block and a firmware binary, and
 * reads version registers back out of such images. GenImage has EJ899_GenHw produce the setting
 * binary and patches two registers from the firmware. It then appends header register records
 * through GenImg_AddReg, fixes up a length field and an XOR checksum, writes the masked firmware,
 * pads with 0xff and optionally adds a CRC. Reading walks a packed record stream:
 * GenImg_FindFirstReg locates the first record, and the register getters and setters step through
 * records with GenImg_GetRegisterAddr. All state is in static fields shared by these methods, so
 * calls must not overlap, and GenImg_FindFirstReg must run before any register lookup.
 */
using System;
using System.IO;
using System.Text;
using System.Reflection;
using log4net;
using System.Configuration;
using DrateTo.Util;

namespace DrateTo.FunHwSetting
{
	public static class EJ899_GenImg
	{
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Used as the identity byte, the tool byte, the firmware XOR mask and the padding byte
		/// value.
		/// </summary>
		private static byte FIXED_DATA = 0xe2;



		private static bool bFirstReg = true;

		/// <summary>
		/// Data index, byte count and start address of the first record; every register walk starts
		/// from these.
		/// </summary>
		private static int reg1st_Idx = 0;
		private static int reg1st_Len = 0;
		private static uint reg1st_Addr = 0;
		/// <summary>
		/// Byte count, last written address and start address of the record GenImg_AddReg is
		/// currently extending. regCurr_Addr is also the page source when GenImg_GetRegisterAddr
		/// parses a short record.
		/// </summary>
		private static int regCurr_Cnt = 0;
		private static uint regCurr_Addr = 0;

		private static uint regCurr_Addr1st = 0;

		private static int HwSetting_StartIdx = 0;
		private static int HwSetting_Len = 0;

		private static byte[] bHwSetting = null;
		private static byte[] bFwImage = null;

		private static Stream sfBinIn;
		private static Stream sfBinOut;

		private static Random random = new Random();


		public static bool Opts_WoCrc = false;
		public static bool Opts_WdtEn = false;
		public static int Opts_SpiSize = 32;
		public static bool Opts_JysEQ = false;
		public static String strFileName_JysEQ = "";
		public static FlashType Opts_FlashType = FlashType.MTP;

		/// <summary>
		/// Image length after the firmware and MTP marker, before the 0xff fill.
		/// </summary>
		public static long OutData_MergedSize = 0;






		public const ushort ADDR_REDRIVER_EQ = 0x5f9f;


		/// <summary>
		/// Leaves Opts_JysEQ and strFileName_JysEQ unchanged.
		/// </summary>
		public static void GenImage_Init()
		{
			Opts_WoCrc = false;
			Opts_WdtEn = false;
			Opts_SpiSize = 32;
			Opts_FlashType = FlashType.MTP;

			EJ899_GenHw.GenHwImage_Init();
		}

		public static bool GenImage(String strHwProfile, String strFwImage, String strOutFile, bool bStdOut = false)
		{
			try
			{
				if (bStdOut)
				{
					CaUtil.StdOut_Title("Generate Image");
					if (Opts_FlashType == FlashType.MTP) CaUtil.StdOut_Content(1, "Flash: {0}", Opts_FlashType.ToDescription());
					else CaUtil.StdOut_Content(1, "Flash: {0} {1}K", Opts_FlashType.ToDescription(), Opts_SpiSize / 1024);

					CaUtil.StdOut_Content(1, "Watchdog: {0}", Opts_WdtEn ? "Enable" : "Disable");
				}


				int nFwLen = 0;
				byte bFwIdent = 0;
				byte bFwTool = 0;
				byte bFwChecksum = 0;


				sfBinIn = null;
				sfBinOut = null;


				bFwIdent = FIXED_DATA;


				// Must be reset so that the first GenImg_AddReg call emits a full record with its
				// page byte.
				bFirstReg = true;


				String strHwSetting = strHwProfile + ".bin";
				if (!EJ899_GenHw.GenHwImage(strHwProfile, strHwSetting, false)) return false;
				// Random.Next(1, 1) returns its lower bound, so this is always one byte.
				byte[] bNull_Padding = new byte[random.Next(1, 1)];
				for (int i = 0; i < bNull_Padding.Length; i++) bNull_Padding[i] = FIXED_DATA;



				//Read FW Image
				sfBinIn = File.Open(strFwImage, FileMode.Open, FileAccess.Read, FileShare.Read);
				bFwImage = new byte[sfBinIn.Length];
				// Only the low 16 bits of this length reach the CRC and the header, because of the
				// ushort casts below.
				nFwLen = bFwImage.Length + 1;
				sfBinIn.Read(bFwImage, 0, bFwImage.Length);
				sfBinIn.Close();


				//Gen FwImage Verify Information
				Crc8 crc8 = new Crc8(Crc8.ComputePolynomial(EJ899.CRC_Polynomial));

				bFwTool = FIXED_DATA;
				// The CRC chains the tool byte, the low byte of nFwLen, its high byte, and then
				// the whole firmware image.
				bFwChecksum = crc8.ComputeHash(bFwTool, CaConverter.Lsb((ushort)nFwLen));
				bFwChecksum = crc8.ComputeHash(bFwChecksum, CaConverter.Msb((ushort)nFwLen));
				bFwChecksum = crc8.ComputeHash(bFwImage, bFwChecksum);


				//Read HW Setting
				sfBinIn = File.Open(strHwSetting, FileMode.Open, FileAccess.Read, FileShare.Read);
				bHwSetting = new byte[sfBinIn.Length];
				sfBinIn.Read(bHwSetting, 0, bHwSetting.Length);
				sfBinIn.Close();
				File.Delete(strHwSetting);


				//Find HW Setting
				GenImg_FindFirstReg();
				HwSetting_Len = GenImg_FindHwSettingLen();


				//Set HW Setting to FW Version
				//Set Ext_CTRL_1 $80FE (33022)
				//Set Ext_CTRL_2 $80FF (33023)
				GenImg_Set_Register(EJ899.ADDR_VER_FAE + 10, bFwImage[4094]);   //Ext_CTRL_1
				GenImg_Set_Register(EJ899.ADDR_VER_FAE + 11, bFwImage[4095]);   //Ext_CTRL_2



				//Reopen for writing
				sfBinOut = File.Open(strOutFile, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
				// Copies everything up to the last record, dropping the trailing padding and 4
				// bytes that GenImg_FindHwSettingLen excludes.
				sfBinOut.Write(bHwSetting, 0, HwSetting_StartIdx + HwSetting_Len);
				// A byte whose low nibble is 0x0A, which GenImg_GetRegisterAddr skips as a control
				// byte.
				sfBinOut.WriteByte(0x0a);
				if (Opts_WdtEn) GenImg_AddReg(0xf00f, 1, 200); //Enable WDT


				GenImg_AddReg(0xf100, 4, 0); //Init Header Reserved1~4
				// Points at the four zero data bytes just written for 0xf100; they are later
				// overwritten with the length.
				long nFwLenPosition = sfBinOut.Length - 4;

				GenImg_AddReg(0xf104, 2, 0); //Reserved5~6
				GenImg_AddReg(0xf106, 2, (uint)nFwLen); //FW_LEN
				GenImg_AddReg(0xf108, 1, 1); //CONTROL_CODE
				GenImg_AddReg(0xf10c, 1, bFwIdent); //RESERVED1_OFFSET
				GenImg_AddReg(0xf10d, 1, bFwTool); //RESERVED2_OFFSET 
				GenImg_AddReg(0xf119, 1, bFwChecksum); //CHECKSUM_OFFSET  
				GenImg_AddReg(0xf0f5, 1, 0); //RESERVED5_OFFSET
				GenImg_AddReg(0xf11b, 1, 0); //RESERVED3_OFFSET 


				// Position of the single data byte of the 0xf11b record, which is later
				// overwritten by the XOR checksum.
				long nHwSettingPosition = sfBinOut.Length - 1;
				sfBinOut.Write(EJ899.Hw_Padding, 0, EJ899.Hw_Padding.Length);
				sfBinOut.Write(bNull_Padding, 0, bNull_Padding.Length);



				//Set Header FW_Len
				sfBinOut.Seek(nFwLenPosition, SeekOrigin.Begin);
				// Measured after padding, so the length covers everything from the first record to
				// the end of the padding.
				uint nHwSettingLen = (uint)(sfBinOut.Length - HwSetting_StartIdx);
				if (Opts_FlashType == FlashType.MTP)
				{
					sfBinOut.Write(BitConverter.GetBytes(nHwSettingLen | 0xC000), 0, 4); //MTP Length bit15=1, bit14=1
				}
				else
				{
					// BitConverter writes in the machine's byte order.
					sfBinOut.Write(BitConverter.GetBytes(nHwSettingLen), 0, 4);
				}

				//Set Header Checksum (Offset)
				sfBinOut.Seek(0, SeekOrigin.End);
				sfBinOut.Seek(HwSetting_StartIdx, SeekOrigin.Begin);
				byte[] bTmp = new byte[nHwSettingPosition - HwSetting_StartIdx];
				sfBinOut.Read(bTmp, 0, bTmp.Length);
				// After the read, the position equals nHwSettingPosition, so this byte overwrites
				// the 0xf11b data byte.
				sfBinOut.WriteByte(Checksum.GetXor(bTmp));
				sfBinOut.Seek(0, SeekOrigin.End);


				//Write FW Image
				for (int i = 0; i < bFwImage.Length; i++) sfBinOut.WriteByte((byte)(bFwIdent ^ bFwImage[i]));



				//SPI with MTP FW Append 55 55
				if (Opts_FlashType == FlashType.MTP)
				{
					for (int i = 0; i < 2; i++) sfBinOut.WriteByte(0x55);
				}

				//Filled 0xff and Write CRC
				int OutBinFileSize = (Opts_FlashType == FlashType.MTP) ? 8 * 1024 : Opts_SpiSize;															//FW Size
				OutData_MergedSize = sfBinOut.Length;
				// Only this path deletes the output file; later failures leave a partial file.
				if (sfBinOut.Length > OutBinFileSize)
				{
					sfBinOut.Close(); sfBinOut = null;
					File.Delete(strOutFile);
					throw new Exception(String.Format("Over {0}K", OutBinFileSize / 1024));
				}
				while (sfBinOut.Length < OutBinFileSize)
				{
					sfBinOut.WriteByte(0xff);
				}

				if (!Opts_WoCrc)
				{
					// Hands the still-open, padded stream to EJ899.GenCRC.
					EJ899.GenCRC(sfBinOut, false);
				}




				sfBinOut.Close();


				// Re-parses the written file so that the EJ899 version fields reflect the new
				// image.
				if (!GetInfo_FromFile(strOutFile, false)) return false;


				Checksum.GenerateCrc(strOutFile, false);
				if (bStdOut)
				{
					CaUtil.StdOut_Content(1, "Output Size: {0} bytes", OutData_MergedSize);
					string strTmp = "Checksum/CRC: ";
					strTmp += string.Format("[8 bits: {0:X2}/{1:X2}]", Checksum.CRC_8Bit, Checksum.CRC_8Bit_2s);
					strTmp += string.Format("   [CRC-16(ARC): {0:X4}]", Checksum.CRC_16_ARC);
					strTmp += string.Format("   [CRC-16(MODBUS): {0:X4}]", Checksum.CRC_16_MODBUS);
					strTmp += string.Format("   [CRC-32: {0:X8}]", Checksum.CRC_32);
					CaUtil.StdOut_Content(1, strTmp);
					EJ899.ShowRomInfo();
				}


				return true;
			}
			catch (Exception ex)
			{
				ErrCode.SetError(1001, ex.Message);
				log.Error(ex);
				if (sfBinIn != null) sfBinIn.Close();
				if (sfBinOut != null) sfBinOut.Close();
				return false;
			}
		}

		public static bool GetInfo_FromFile(String strFile, bool bStdOut = false)
		{
			try
			{
				if (bStdOut) CaUtil.StdOut_Title("Get Information from File");
				GenImg_LoadFile(strFile);


				log.InfoFormat("ROM Code Information");
                log.InfoFormat("   {0}: {1}", "Project (80F4-80F9)", BitConverter.ToString(EJ899.RegVal_VER_FAE));
                log.InfoFormat("   {0}: {1}", "Base (80FA-80FF)", BitConverter.ToString(EJ899.RegVal_VER_BASE));
                log.InfoFormat("   {0}: {1}", "HwKernel (F322-F323)", BitConverter.ToString(EJ899.RegVal_VER_HW_KERNEL));

                if (bStdOut) EJ899.ShowRomInfo();

				return true;
			}
			catch (Exception ex)
			{
				ErrCode.SetError(1003, ex.Message);
				log.Error(ex);
				return false;
			}
		}

		public static bool GetVer_FromFile(String strFile, bool bStdOut = false)
		{
			try
			{
				if (bStdOut) CaUtil.StdOut_Title("Get Version from File");
				GenImg_LoadFile(strFile);
				if (bStdOut) EJ899.ShowRomVer();

				return true;
			}
			catch (Exception ex)
			{
				ErrCode.SetError(1003, ex.Message);
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Scans for a run of 0xff bytes as long as Hw_Padding and keeps the prefix through the end
		/// of that run as bHwSetting. It throws if no such run exists.
		/// </summary>
		private static void GenImg_LoadFile(String strFile)
		{
			int NullPaddingCnt = 0;
			bHwSetting = null;


			Stream stream = File.Open(strFile, FileMode.Open, FileAccess.Read, FileShare.Read);
			int i = 0;
			while (i < stream.Length)
			{
				if (stream.ReadByte() == 0xff) NullPaddingCnt++; else NullPaddingCnt = 0;
				if (NullPaddingCnt == EJ899.Hw_Padding.Length)
				{
					bHwSetting = new byte[i + 1];
					stream.Seek(0, SeekOrigin.Begin);
					stream.Read(bHwSetting, 0, bHwSetting.Length);
					break;
				}
				i++;
			}
			stream.Close();
			if (bHwSetting == null) throw new Exception("Find HW Setting failed.");



			//Find HW Setting
			GenImg_FindFirstReg();
			HwSetting_Len = GenImg_FindHwSettingLen();

            GenImg_GetRegSet(EJ899.ADDR_VER_FAE, EJ899.RegVal_VER_FAE.Length, ref EJ899.RegVal_VER_FAE);
            GenImg_GetRegSet(EJ899.ADDR_VER_BASE, EJ899.RegVal_VER_BASE.Length, ref EJ899.RegVal_VER_BASE);
            GenImg_GetRegSet(EJ899.ADDR_VER_HW_KERNEL, EJ899.RegVal_VER_HW_KERNEL.Length, ref EJ899.RegVal_VER_HW_KERNEL);
        }

		/// <summary>
		/// Each byte costs a full scan of the records, and the array is filled in place.
		/// </summary>
		private static void GenImg_GetRegSet(uint addr, int cnt, ref byte[] bData)
		{
			for (int i = 0; i < cnt; i++)
			{
				bData[i] = GenImg_Get_Register((uint)(addr + i));
			}
		}



		/// <summary>
		/// Emits register records. A full record is page byte (top address nibble, then 0xC), count
		/// byte (low address nibble, then nCnt-1), then address bits 4–11, followed by the value's
		/// bytes LSB first. For example, 0xf100 with 4 bytes gives FC 03 10 00 00 00 00.
		/// </summary>
		private static void GenImg_AddReg(uint addr, int nCnt, uint value)
		{
			if (bFirstReg)
			{
				bFirstReg = false;
				//First byte define like E018 R5, not include current selected register length
				sfBinOut.WriteByte((byte)((((addr & 0xF000) >> 8) | 0x0C) & 0xFF));
				sfBinOut.WriteByte((byte)(((addr & 0x000F) << 4) + (nCnt - 1))); // high 4 bits
				sfBinOut.WriteByte((byte)((addr & 0x0FF0) >> 4)); //high 8 bits
				regCurr_Cnt = nCnt;
				regCurr_Addr1st = addr;
			}
			else
			{
				// Extends the open record when the address continues it. Capping at 10 keeps the
				// count nibble at most 9, so it never reads as control code 0xA–0xE.
				if ((regCurr_Addr + 1 == addr) && !(regCurr_Cnt + nCnt > 10))
				{
					// Steps back over the data bytes and the address byte to rewrite the count
					// byte. For example, 0xf104 after 0xf100 rewrites 0x03 as 0x05.
					sfBinOut.Seek(0 - regCurr_Cnt - 2, SeekOrigin.End);
					regCurr_Cnt += nCnt;
					sfBinOut.WriteByte((byte)(((regCurr_Addr1st & 0x000F) << 4) + (regCurr_Cnt - 1))); // high 4 bits
					sfBinOut.Seek(0, SeekOrigin.End);
				}
				else
				{
					// A short record inherits its page, so the page byte is written only when the
					// top nibble changes. For example, 0xf0f5 after 0xf119 becomes 50 0F.
					if ((regCurr_Addr & 0xF000) != (addr & 0xF000)) sfBinOut.WriteByte((byte)((((addr & 0xF000) >> 8) | 0x0C) & 0xFF));
					sfBinOut.WriteByte((byte)(((addr & 0x000F) << 4) + (nCnt - 1))); // high 4 bits
					sfBinOut.WriteByte((byte)((addr & 0x0FF0) >> 4)); //high 8 bits
					regCurr_Cnt = nCnt;
					regCurr_Addr1st = addr;
				}
			}

			for (int i = 0; i < nCnt; i++)
			{
				sfBinOut.WriteByte((byte)((value >> (i * 8)) & 0xFF));
			}

			regCurr_Addr = addr + (uint)nCnt - 1;
		}

		private static void GenImg_FindFirstReg()
		{
			reg1st_Idx = 0;
			for (int i = 0; i < EJ899.Hw_Signature.Length; i++) if (EJ899.Hw_Signature[i] != bHwSetting[reg1st_Idx++]) throw new Exception("Find HwSetting_Signature failed");
			// The byte after the one following the signature gives an offset; the first record
			// starts one past it.
			reg1st_Idx = (bHwSetting[reg1st_Idx + 1]) + 0x01;

			HwSetting_StartIdx = reg1st_Idx;

			GenImg_GetRegisterAddr(bHwSetting, reg1st_Idx, ref reg1st_Addr, ref reg1st_Len);
			// Assumes the first record uses the three-byte page form, and moves to its first data
			// byte.
			reg1st_Idx += 3;
		}

		private static int GenImg_FindHwSettingLen()
		{
			// Excludes the padding, a further 4 bytes and the prefix before the first record.
			return bHwSetting.Length - EJ899.Hw_Padding.Length - 4 - HwSetting_StartIdx;
		}

		/// <summary>
		/// Parses one record header at pos and returns the bytes consumed, including skipped 0xA,
		/// 0xB and 0xE bytes. On 0xff or 0xD it returns bData.Length, which pushes the caller past
		/// the end.
		/// </summary>
		private static int GenImg_GetRegisterAddr(byte[] bData, int pos, ref uint addr, ref int len)
		{
			int cnt = 0;
			int skip_cnt = 0;

			while (true)
			{
				byte ctrl;

				ctrl = (byte)((bData[pos]) & 0x0F);

				if (bData[pos] == 0xff || ctrl == 0x0D)
				{
					return bData.Length;
				}


				if ((ctrl == 0x0A) || (ctrl == 0x0B) || (ctrl == 0x0E))
				{
					pos++;
					skip_cnt++;
					continue;
				}

				break;
			}

			if (((bData[pos]) & 0x0F) == 0x0C)
			{
				addr = (uint)(((bData[pos] & 0xF0) << 8) | ((bData[pos + 2]) << 4) | ((bData[pos + 1] & 0xF0) >> 4));
				len = ((bData[pos + 1]) & 0x0F) + 1;
				cnt = 3;
			}
			else
			{
				// Short form: 50 0F with page 0xF gives 0xF0F5 with length 1.
				addr = regCurr_Addr & 0xF000;
				addr |= (uint)((bData[pos + 1] << 4) | ((bData[pos] & 0xF0) >> 4));
				len = ((bData[pos]) & 0x0F) + 1;
				cnt = 2;
			}

			regCurr_Addr = addr;
			return cnt + skip_cnt;
		}

		/// <summary>
		/// Stops at the first match and does nothing if the address is absent.
		/// </summary>
		private static void GenImg_Set_Register(uint addr, byte value)
		{
			int pos = reg1st_Idx;
			int counter = reg1st_Len;
			uint a = reg1st_Addr;

			regCurr_Addr = reg1st_Addr;

			while (pos < bHwSetting.Length)
			{

				if (a == addr)
				{
					bHwSetting[pos] = value;
					return;
				}
				if (--counter > 0)
				{
					a++;
				}
				else pos += GenImg_GetRegisterAddr(bHwSetting, pos + 1, ref a, ref counter);
				pos++; // point next ctrl    
			}
		}

		/// <summary>
		/// Scans every record, so a later duplicate address wins. Returns 0 if the address is
		/// absent.
		/// </summary>
		private static byte GenImg_Get_Register(uint addr)
		{
			bool found_flag = false;
			byte reg_val = 0;

			int pos = reg1st_Idx;
			int counter = reg1st_Len;
			uint a = reg1st_Addr;

			regCurr_Addr = reg1st_Addr;

			while (pos < bHwSetting.Length)
			{

				if (a == addr)
				{
					found_flag = true;
					reg_val = bHwSetting[pos];
				}
				if (--counter > 0)
				{
					a++;
				}
				else pos += GenImg_GetRegisterAddr(bHwSetting, pos + 1, ref a, ref counter);
				pos++; // point next ctrl    
			}

			if (found_flag)
			{
				return (byte)(reg_val);
			}
			else
			{
				return 0;
			}
		}




	}
}
