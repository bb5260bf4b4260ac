/*
 * Parses the command line of a console tool and routes each command to a handler that generates
 * firmware images, programs chips over ISP, or runs related utilities. Main sets up log4net from
 * Log.config, initializes CaUtil and ErrCode, calls ProcessCmd, and then calls CaUtil.Final.
 * ProcessCmd picks a handler from the first argument alone. Handlers then search the remaining
 * words with the CaUtil.Args_Find_Options helpers, so most options may appear in any order. Some
 * handlers set static option fields on generator classes before calling them; the ISP handlers
 * fill an IspInfo, queue it on IspAction.ispInfoList after IspAction.Initiate, and run
 * IspAction.instance.IspProcess.
 */
using System;
using System.Reflection;
using System.IO;

using DrateTo;
using DrateTo.Util;
using DrateTo.Hardware;
using DrateTo.FunHwSetting;
using DrateTo.FunIsp;
using DrateTo.FunRegMap;
using DrateTo.PrinoRex;

using DrateTo.FunEmarker;

namespace CyneRo2Cmd
{
	/// <summary>
	/// Holds only static members. Every handler returns false to ask for the usage text, or true
	/// once it has handled the command, even when that command failed.
	/// </summary>
	class CyneRoCmd_Prog
	{
		/// <summary>
		/// The logger is keyed on the declaring type, so every entry names this class as its
		/// source.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		static void Main(string[] args)
		{
			// The config file is loaded from the install path and watched, so edits are picked up
			// while the tool runs. It is set up first so the Start line below is already written
			// through this configuration.
			log4net.Config.XmlConfigurator.ConfigureAndWatch(new System.IO.FileInfo(CaUtil.InstallPath + "Log.config"));

			log.Info("================================================================================ CyneRoCmd Start");

			// These initializations run before any handler. CaUtil.Final below is their
			// counterpart, and it is reached on every path because ProcessCmd catches all
			// exceptions.
			CaUtil.Initiate();
			ErrCode.Initiate();

			CaUtil.Console_Mode = true;

			bool bRet;
			bRet = ProcessCmd(args);
			// A true result can still carry a failure: a nonzero exit code leads to the recorded
			// description being printed with an "err-" prefix. A false result forces exit code 2
			// and prints usage instead.
			if (bRet == true)
			{
				if (Environment.ExitCode != 0)
				{
					CaUtil.StdOut_Error("\nerr- {0}", ErrCode.Err_Description);
				}
			}
			else
			{
				Environment.ExitCode = 2;
				ShowUsage();
			}

			CaUtil.Final();

			log.Info("================================================================================ CyneRoCmd End");
		}

		/// <summary>
		/// Prints the general syntax, the -vers command and the -path access names for -alratro-isp
		/// and -ej732-isp. It does not list every command that ProcessCmd accepts.
		/// </summary>
		private static void ShowUsage()
		{
			Console.WriteLine("");
			Console.WriteLine("Usage: CyneRoCmd [ <option>... ] <filename>...");
			Console.WriteLine("");

			Console.WriteLine(".Show Version");
			Console.WriteLine("   CyneRoCmd -vers");
			Console.WriteLine("");

			Console.WriteLine(".Access path names after -path");
			Console.WriteLine("   -alratro-isp: USB_EJ | USB_KIT_I2C_EJ <addr> <kHz> | USB_JLINK_SWD_EJ <kHz>");
			Console.WriteLine("   -ej732-isp:   USB_EJ732 | USB_KIT_CC_EJ732 | USB_KIT_I2C_EJ732 <addr> <kHz> | USB_EJ732_I2C_EJ732 <addr> <kHz>");
			Console.WriteLine("                 | USB_KIT_I2C_EJ732_I2C_EJ732 <addr> <kHz> <i2c1 addr> | USB_EJ732_CC_eMarker [sop1|sop2]");
			Console.WriteLine("");
		}

		/// <summary>
		/// Only args[0] selects the handler, and it is lowercased first, so "-VERS" and "-vers" are
		/// the same command. An empty argument list or an unknown first word returns false, which
		/// leads to the usage text.
		/// </summary>
		private static bool ProcessCmd(string[] args)
		{
			try
			{
				if (args.Length == 0)
				{
					return false;
				}
				else if (args[0].ToLower() == "-vers")
				{
					return Cmd_Version(args);
				}
				else if (args[0].ToLower() == "-crc")
				{
					return Cmd_CRC(args);
				}
				else if (args[0].ToLower() == "-kit-899-init")
				{
					return Cmd_899_Init();
				}
				else if (args[0].ToLower() == "-ej899-genhwimg")
				{
					return Cmd_EJ899_GenHwImg(args);
				}
				else if (args[0].ToLower() == "-ej899-genimg")
				{
					return Cmd_EJ899_GenImg(args);
				}
				else if (args[0].ToLower() == "-ej899-isp-offline")
				{
					return Cmd_EJ899_Isp_Offline(args);
				}
				else if (args[0].ToLower() == "-ej899-isp-kit")
				{
					return Cmd_EJ899_Isp_Kit(args);
				}
				else if (args[0].ToLower() == "-ej899-isp")
				{
					return Cmd_EJ899_Isp(args);
				}
				else if (args[0].ToLower() == "-ej732-genimg")
				{
					return Cmd_EJ732_GenImg(args);
				}
				else if (args[0].ToLower() == "-ej732-mergeimg")
				{
					return Cmd_EJ732_MergeImg(args);
				}
				else if (args[0].ToLower() == "-ej732-isp")
				{
					return Cmd_EJ732_Isp(args);
				}
				else if (args[0].ToLower() == "-ej732-isp-offline")
				{
					return Cmd_EJ732_Isp_Offline(args);
				}
				else if (args[0].ToLower() == "-regmap")
				{
					return Cmd_RegMap(args);
				}
				else if (args[0].ToLower() == "-alratro-genimg")
				{
					return Cmd_ALRATRO_GenImg(args);
				}
				else if (args[0].ToLower() == "-alratro-isp")
				{
					return Cmd_ALRATRO_Isp(args);
				}
				else if (args[0].ToLower() == "-ej903-genimg")
				{
					// These handlers receive the whole argument array, command word included, and
					// do their own parsing.
					return EJ903Hw.GenImage(args);
				}
				else if (args[0].ToLower() == "-ej9x3-otp")
				{
					// -ej9x3-otp and -ej9x3-mtp share one handler, and the boolean selects OTP
					// mode.
					return Cmd_EJ903_Offline(true, args);
				}
				else if (args[0].ToLower() == "-ej9x3-mtp")
				{
					return Cmd_EJ903_Offline(false, args);
				}
				else if (args[0].ToLower() == "-ej9x3-isp")
				{
					return EJ9x3Isp.Execute(args);
				}
				else if (args[0].ToLower() == "-spectra7")
				{
					return Spectra7_Prog.Execute(args);
				}
				else if (args[0].ToLower() == "-oiac")
				{
					return OIAC_Prog.Execute(args);
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				// Every exception ends here, including the "Parameter Invalid." exceptions thrown
				// by handlers while parsing. The message is stored through ErrCode, and the method
				// returns true so Main reports the error instead of showing usage.
				log.Error(ex);
				ErrCode.SetError(ex.Message);

				return true;
			}
		}

		/// <summary>
		/// Collects offline-update options for the 9x3 chips and passes them to
		/// EJ899_Isp_Offline.UpdateFW_9x3. Defaults are flag 0, clear count 0, empty file names and
		/// a UIX version of 1. For example, "-ej9x3-otp -file a.bin b.bin 2 -delcnt 5" ends in
		/// UpdateFW_9x3("a.bin", "b.bin", 0, 5, true, 2).
		/// </summary>
		private static bool Cmd_EJ903_Offline(bool IsOtp, string[] args)
		{
			int idx = 0;
			int UIX_VerVal = 1;
			int expectedClearCount = 0;
			byte ejwrFlag = 0;

			string strFileName1 = "";
			string strFileName2 = "";

			if ((idx = CaUtil.Args_Find_Options(args, "-single")) != -1)
			{
				ejwrFlag = 208;
			}
			// -multi is tested after -single, so it wins when both are given.
			if ((idx = CaUtil.Args_Find_Options(args, "-multi")) != -1)
			{
				ejwrFlag = 209;
			}


			if ((idx = CaUtil.Args_Find_Options(args, "-delcnt")) != -1)
			{
				idx++;
				// The word after -delcnt must be an integer from 0 to 100, so the later byte cast
				// never truncates it.
				if (!CaUtil.Args_Find_Options_Int(args, idx, out expectedClearCount))
					throw new Exception("Parameter Invalid.");
				if (expectedClearCount < 0 || expectedClearCount > 100)
					throw new Exception("Parameter Invalid.");
			}

			if ((idx = CaUtil.Args_Find_Options(args, "-file")) != -1)
			{
				// -file must be followed by two names. In OTP mode a third word is also required,
				// and it must be an integer from 0 to 3.
				idx++;
				if (!CaUtil.Args_Find_Options_String(args, idx, out strFileName1))
					throw new Exception("Parameter Invalid.");

				idx++;
				if (!CaUtil.Args_Find_Options_String(args, idx, out strFileName2))
					throw new Exception("Parameter Invalid.");

				if (IsOtp)
				{
					idx++;
					if (!CaUtil.Args_Find_Options_Int(args, idx, out UIX_VerVal))
						throw new Exception("Parameter Invalid.");
					if (UIX_VerVal < 0 || UIX_VerVal > 3)
						throw new Exception("Parameter Invalid.");
				}
			}

			// Without -file, both names stay empty and the UIX version stays at 1.
			EJ899_Isp_Offline.UpdateFW_9x3(strFileName1, strFileName2, ejwrFlag, (byte)expectedClearCount, IsOtp, UIX_VerVal);
			return true;
		}

		//
		// -vers
		//
		private static bool Cmd_Version(string[] args)
		{
			Console.WriteLine(CaUtil.Version);

			return true;
		}

		//
		// -crc <FileName>
		//
		private static bool Cmd_CRC(string[] args)
		{
			// Exactly one word must follow -crc, and that word is taken as the file name. Any
			// extra word makes it a usage error.
			if (args.Length != 2)
			{
				return false;
			}

			Checksum.GenerateCrc(args[1], true);
			return true;
		}

		//
		// -kit-899-init
		//
        private static bool Cmd_899_Init()
        {
            DrateTo.Util.CaUtil.StdOut_Title("Kit-Init-899");

            DevCyneRo dev = new DevCyneRo();

            // The 899-specific initialization runs only after the kit initialization succeeds.
            // Either failure records error code 1 with an empty message. The method still returns
            // true, so a failure is never treated as a usage error.
            if (dev.InitiateKit() == false)
            {
                ErrCode.SetError(1, "");
            }
            else
            {
                if (dev.EJ899_Kit_Init_899() == false)
                {
                    ErrCode.SetError(1, "");
                }
                else
                {
                    CaUtil.StdOut_Content(1, "Process Finished.");
                }
            }

            return true;
        }

		#region EJ899 - generate hw image

		/// <summary>
		/// The incoming optIdx value is ignored because the search overwrites it. When -fae_ver is
		/// present, the next word is parsed as a hex string into EJ899_GenHw.Opts_FAE_VER. The
		/// result must have a Length of 6, or an exception is thrown.
		/// </summary>
		private static void GenHwImg_Get_FaeVer(string[] args, int optIdx)
		{
			if ((optIdx = CaUtil.Args_Find_Options(args, "-fae_ver")) != -1)
			{
				EJ899_GenHw.Opts_Add_FAE_VER = true;
				if (!CaUtil.Args_Find_Options_HexString(args, optIdx + 1, out EJ899_GenHw.Opts_FAE_VER))
					throw new Exception("Parameter Invalid.");
				if (EJ899_GenHw.Opts_FAE_VER.Length != 6)
					throw new Exception("Parameter Invalid.");
			}
		}

		/// <summary>
		/// Needs at least three words, and the last two are passed to GenHwImage, so any options
		/// must come before them. Both Init calls run before any option is applied, so the option
		/// values set here are the ones GenHwImage receives.
		/// </summary>
		private static bool Cmd_EJ899_GenHwImg(string[] args)
		{
			int optIdx = 0;
			if (args.Length < 3)
			{
				return false;
			}

			EJ899_GenImg.GenImage_Init();
			EJ899_GenHw.GenHwImage_Init();

			GenHwImg_Get_FaeVer(args, optIdx);

			// This -wocrc flag is stored on EJ899_GenImg, not on EJ899_GenHw.
			if ((optIdx = CaUtil.Args_Find_Options(args, "-wocrc")) != -1)
			{
				EJ899_GenImg.Opts_WoCrc = true;
			}

			EJ899_GenHw.GenHwImage(args[args.Length - 2], args[args.Length - 1], true);
			return true;
		}
		#endregion

		#region EJ899 - generate isp, mtp image

		/// <summary>
		/// Needs at least four words, and the last three are passed to GenImage. Opts_JysEQ is
		/// cleared before the Init call, so it is set only when -jyseq appears in this command.
		/// </summary>
		private static bool Cmd_EJ899_GenImg(string[] args)
		{
			int optIdx = 0;
			int iVal = 0;
			if (args.Length < 4)
			{
				return false;
			}

			EJ899_GenImg.Opts_JysEQ = false;
			EJ899_GenImg.GenImage_Init();

			GenHwImg_Get_FaeVer(args, optIdx);

			if ((optIdx = CaUtil.Args_Find_Options(args, "-mtp")) != -1)
			{
				EJ899_GenImg.Opts_FlashType = FlashType.MTP;
			}
			// -spi is checked after -mtp, so SPI wins when both are given.
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi")) != -1)
			{
				EJ899_GenImg.Opts_FlashType = FlashType.SPI;

				// The SPI size defaults to 32 * 1024 = 32768. If the next word is an integer n,
				// the size becomes n * 1024: "-spi 64" gives 65536. A word that is not an integer,
				// such as "-wocrc", leaves the default in place.
				EJ899_GenImg.Opts_SpiSize = 32 * 1024;
				if (CaUtil.Args_Find_Options_Int(args, optIdx + 1, out iVal))
					EJ899_GenImg.Opts_SpiSize = iVal * 1024;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-wocrc")) != -1)
			{
				EJ899_GenImg.Opts_WoCrc = true;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-wdt")) != -1)
			{
				EJ899_GenImg.Opts_WdtEn = true;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-jyseq")) != -1)
			{
				optIdx++;

				EJ899_GenImg.Opts_JysEQ = true;
				// -jyseq must be followed by a file name, or an exception is thrown.
				if (!CaUtil.Args_Find_Options_String(args, optIdx, out EJ899_GenImg.strFileName_JysEQ))
					throw new Exception("Parameter Invalid.");
			}

			EJ899_GenImg.GenImage(args[args.Length - 3], args[args.Length - 2], args[args.Length - 1], true);
			return true;
		}
		#endregion

		#region EJ899 - isp, kit - for isp, prebuilt - for isp
		private static bool Cmd_EJ899_Isp_Offline(string[] args)
		{
			if (args.Length < 3)
			{
				return false;
			}

			// Reads positions 1 and 2 directly, so the two file names must immediately follow the
			// command word. Any later words are ignored.
			EJ899_Isp_Offline.UpdateFW(args[1], args[2], true);

			return true;
		}

		private static bool Cmd_EJ899_Isp_Kit(string[] args)
		{
			int optIdx = 0;
			bool bHasInitVbus = false;

			if (args.Length < 2)
			{
				return false;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-i")) != -1)
			{
				bHasInitVbus = true;
			}

			// -i may appear anywhere, and the last word is always the firmware file. For example,
			// "-ej899-isp-kit -i fw.bin" calls UpdateFW_Kit("fw.bin", true, 65536).
			EJ899_Isp_Offline.UpdateFW_Kit(args[args.Length - 1], bHasInitVbus, 65536);

			return true;
		}

		private static bool Cmd_EJ899_Isp(string[] args)
		{
			int optIdx = 0;
			if (args.Length < 3)
			{
				return false;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-vf")) != -1)
			{
				// -vf
				EJ899_GenImg.GetVer_FromFile(args[args.Length - 1], true);
				return true;
			}

			// IspAction.Initiate must run before IspAction.dev, ispInfoList or instance are used
			// below.
			IspAction.Initiate();

			if ((optIdx = CaUtil.Args_Find_Options(args, "-kit-899-init")) != -1)
			{
				if (IspAction.dev.InitiateKit() == false)
				{
					ErrCode.SetError(1, "kit init fail");
					return true;
				}
				if (IspAction.dev.EJ899_Kit_Init_899() == false)
				{
					ErrCode.SetError(1, "kit init fail");
					return true;
				}
			}

			IspInfo ii = new IspInfo();

			// When GetIspInfo_EJ899 returns false, nothing is queued and the command still counts
			// as handled.
			if (IspAction.GetIspInfo_EJ899(args, ref ii) == false)
				return true;

			IspAction.ispInfoList.Add(ii);
			IspAction.instance.IspProcess();

			return true;
		}
		#endregion

		#region Register Map
		private static bool Cmd_RegMap(string[] args)
		{
			RegMapUtil.CLI_DumpRegister(args);
			return true;
		}
		#endregion

		#region ALRATRO - generate isp, mtp image
		/// <summary>
		/// Both -in and -out are required, and at least one word must follow -out (outIdx + 2 &lt;=
		/// args.Length). The mode is the first of -full, -isp, -usercode and -datablock that is
		/// found. If none is present, error code 2 is recorded.
		/// </summary>
		private static bool Cmd_ALRATRO_GenImg(string[] args)
		{
			int optIdx = 0;
			int inIdx = 0, outIdx = 0;

			ALRATRO_GenImg.GenImage_Init();

			if ((inIdx = CaUtil.Args_Find_Options(args, "-in")) == -1)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}

			if ((outIdx = CaUtil.Args_Find_Options(args, "-out")) == -1)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}

			if (outIdx + 2 > args.Length)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}

            if ((optIdx = CaUtil.Args_Find_Options(args, "-full")) != -1)
            {
				// With -in at index 1, -full and -isp need at least six words in total (1 + 5 <=
				// Length), and -usercode needs seven. The file words are read from the positions
				// after -in and the one after -out.
				if (inIdx + 5 > args.Length)
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}

				ALRATRO_GenImg.GenImage_Full(args[inIdx + 1], args[inIdx + 2], args[outIdx + 1], true);
				return true;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-isp")) != -1)
			{
				if (inIdx + 5 > args.Length)
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}

				ALRATRO_GenImg.GenImage_Isp(args[inIdx + 1], args[inIdx + 2], args[outIdx + 1], true);
				return true;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-usercode")) != -1)
			{
				if (inIdx + 6 > args.Length)
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}

				ALRATRO_GenImg.GenImage_UserMode(args[inIdx + 1], args[inIdx + 2], args[inIdx + 3], args[outIdx + 1], true);
				return true;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-datablock")) != -1)
			{
				ALRATRO_GenImg.GenDataBlock(args[inIdx + 1], args[outIdx + 1]);
				return true;
			}

			ErrCode.SetError(2, "Parameter Invalid.");
			return true;
		}

		/// <summary>
		/// IspAction.Initiate runs first, and the filled IspInfo is then queued and processed. The
		/// operation is the first of -p, -d, -e, -ce and -i that is found. -p and -d also need a
		/// file name right after the option. If none of them is present, op stays Unknow and
		/// parsing ends at PARAM_ERR.
		/// </summary>
		private static bool Cmd_ALRATRO_Isp(string[] args)
		{
			int optIdx = 0;
			bool bFile = false;
			string sVal;
			object oVal;

			IspAction.Initiate();

			IspInfo ii = new IspInfo();
			ii.chip = ChipType.ALRATRO;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-p")) != -1)
			{
				ii.op = IspOp.Program;
				bFile = true;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-d")) != -1)
			{
				ii.op = IspOp.Dump;
				bFile = true;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-e")) != -1)
			{
				ii.op = IspOp.Erase;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-ce")) != -1)
			{
				ii.op = IspOp.ChipErase;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-i")) != -1)
			{
				ii.op = IspOp.GetInfoFromChip;
			}

			if (bFile)
			{
				optIdx++;
				if (CaUtil.Args_Find_Options_String(args, optIdx, out ii.strFileName))
					optIdx++;
				else
					goto PARAM_ERR;
			}

			if (ii.op == IspOp.Unknow)
				goto PARAM_ERR;

			// The image selection is optional, and the same first-match order applies to it.
			if ((optIdx = CaUtil.Args_Find_Options(args, "-full")) != -1)
				ii.alratro_ImageSelect = ImageType.Full;
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-isp")) != -1)
				ii.alratro_ImageSelect = ImageType.ISP;
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-usercode")) != -1)
				ii.alratro_ImageSelect = ImageType.UserCode;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-size")) != -1)
			{
				optIdx++;
				// -size must be followed by an integer, or the command fails with a parameter
				// error.
				if (CaUtil.Args_Find_Options_Int(args, optIdx, out ii.nSpecifiedSize))
					optIdx++;
				else
					goto PARAM_ERR;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-path")) != -1)
			{
				optIdx++;
				sVal = args[optIdx++];
				// The word after -path must convert to an ALRATRO_AccPath value, or parsing ends
				// at PARAM_ERR.
				oVal = EnumUtil.GetEnumObj(typeof(ALRATRO_AccPath), sVal, true);

				if (oVal == null)
					goto PARAM_ERR;

				ii.alratro_AccPath = (ALRATRO_AccPath)oVal;
				switch (ii.alratro_AccPath)
				{
					case ALRATRO_AccPath.USB_KIT_I2C_EJ:
						// USB_KIT_I2C_EJ expects a hex address followed by a clock value;
						// USB_JLINK_SWD_EJ expects a speed.
						if (!CaUtil.Args_Find_Options_HexByte(args, optIdx++, out ii.I2C_Addr))
							goto PARAM_ERR;
						if (!CaUtil.Args_Find_Options_Short(args, optIdx++, out ii.I2C_Clock))
							goto PARAM_ERR;

						break;
					case ALRATRO_AccPath.USB_JLINK_SWD_EJ:
						if (!CaUtil.Args_Find_Options_Int(args, optIdx++, out ii.SWD_Speed))
							goto PARAM_ERR;

						break;
				}

				// After the values specific to the path, a further word that can be read as a
				// string is stored as the access-path configuration.
				if (CaUtil.Args_Find_Options_String(args, optIdx, out ii.strAccPathCfg))
					optIdx++;
			}

			// The clock defaults to 50. The checks run in code order, not command-line order, so
			// the last matching check wins: giving both -spi_clk_20 and -spi_clk_50 results in 50.
			ii.SPI_Clock = 50;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi_clk_10")) != -1)
				ii.SPI_Clock = 10;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi_clk_20")) != -1)
				ii.SPI_Clock = 20;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi_clk_30")) != -1)
				ii.SPI_Clock = 30;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi_clk_40")) != -1)
				ii.SPI_Clock = 40;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi_clk_50")) != -1)
				ii.SPI_Clock = 50;

			IspAction.ispInfoList.Add(ii);
			IspAction.instance.IspProcess();

			return true;


		// Every parse failure in this method jumps here. It records error code 2 and returns true,
		// so Main prints the error and not the usage text.
		PARAM_ERR:
			ErrCode.SetError(2, "Parameter Invalid.");
			return true;
		}
		#endregion

		#region EJ732 - generate hw, auth, wpc image
		/// <summary>
		/// Needs at least four words, and the last three are passed to GenImage. Each static option
		/// is reset to false before its check, so a flag is on only when it appears in this
		/// command.
		/// </summary>
		static bool Cmd_EJ732_GenImg(string[] args)
		{
			int optIdx = 0;

			if (args.Length < 4)
			{
				return false;
			}

			EJ732_GenImg.Opts_JysEQ = false;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-jyseq")) != -1)
			{
				optIdx++;

				EJ732_GenImg.Opts_JysEQ = true;
				if (!CaUtil.Args_Find_Options_String(args, optIdx, out EJ732_GenImg.strFileName_JysEQ))
					throw new Exception("Parameter Invalid.");
			}

			EJ732_GenImg.Opts_WoEncFW = false;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-wo-enc-fw")) != -1)
			{
				EJ732_GenImg.Opts_WoEncFW = true;
			}

			EJ732_GenImg.Opts_G2 = false;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-g2")) != -1)
			{
				EJ732_GenImg.Opts_G2 = true;
			}

			EJ732_GenImg.GenImage(args[args.Length - 3], args[args.Length - 2], args[args.Length - 1]);

			return true;
		}

		/// <summary>
		/// Needs at least four words, and the last three are passed to MergeImage. Only the -g2
		/// option is read here.
		/// </summary>
		static bool Cmd_EJ732_MergeImg(string[] args)
		{
			int optIdx = 0;

			if (args.Length < 4)
			{
				return false;
			}
			EJ732_GenImg.Opts_G2 = false;
			if ((optIdx = CaUtil.Args_Find_Options(args, "-g2")) != -1)
			{
				EJ732_GenImg.Opts_G2 = true;
			}

			EJ732_GenImg.MergeImage(args[args.Length - 3], args[args.Length - 2], args[args.Length - 1]);

			return true;
		}
		#endregion

		#region EJ732 - isp, online-prebuilt
		/// <summary>
		/// Builds one EJ732 IspInfo and runs it through IspAction. The image type is the first of
		/// -pd1, -full-pd1, -pd1-pd2 and -full-pd1-pd2 that is found. The operation is the first of
		/// -p, -d, -cmp, -e, -ce and -i. -cmp performs a Dump with IsCompare set, and like -p and
		/// -d it needs a file name right after the option.
		/// </summary>
		private static bool Cmd_EJ732_Isp(string[] args)
		{
			int optIdx = 0;
			int iVal = 0;

			bool bFile = false;
			string sVal = "";
			object oVal;

			IspAction.Initiate();

			IspInfo ii = new IspInfo();
			ii.chip = ChipType.EJ732;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-pd1")) != -1)
				ii.ej732_ImageSelect = EJ732_ImageType.PD1;
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-full-pd1")) != -1)
				ii.ej732_ImageSelect = EJ732_ImageType.FULL_PD1;
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-pd1-pd2")) != -1)
				ii.ej732_ImageSelect = EJ732_ImageType.PD1_PD2;
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-full-pd1-pd2")) != -1)
				ii.ej732_ImageSelect = EJ732_ImageType.FULL_PD1_PD2;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-p")) != -1)
			{
				ii.op = IspOp.Program;
				bFile = true;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-d")) != -1)
			{
				ii.op = IspOp.Dump;
				bFile = true;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-cmp")) != -1)
			{
				ii.op = IspOp.Dump;
				bFile = true;
                ii.IsCompare = true;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-e")) != -1)
			{
				ii.op = IspOp.Erase;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-ce")) != -1)
			{
				ii.op = IspOp.ChipErase;
			}
			else if ((optIdx = CaUtil.Args_Find_Options(args, "-i")) != -1)
			{
				ii.op = IspOp.GetInfoFromChip;
			}

			if (bFile)
			{
				optIdx++;
				if (CaUtil.Args_Find_Options_String(args, optIdx, out ii.strFileName))
					optIdx++;
				else
					goto PARAM_ERR;
			}

			if (ii.op == IspOp.Unknow)
				goto PARAM_ERR;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-path")) != -1)
			{
				optIdx++;
				sVal = args[optIdx++];
				// The word after -path must convert to an EJ732_AccPath value. Each I2C path then
				// needs a hex address and a clock value, and the two-hop path needs a second hex
				// address for I2C1_Addr. Paths without a case take no extra words.
				oVal = EnumUtil.GetEnumObj(typeof(EJ732_AccPath), sVal, true);
				if (oVal == null)
					goto PARAM_ERR;
				ii.ej732_AccPath = (EJ732_AccPath)oVal;

				switch (ii.ej732_AccPath)
				{
					case EJ732_AccPath.USB_KIT_I2C_EJ732:
					case EJ732_AccPath.USB_EJ732_I2C_EJ732:
						if (!CaUtil.Args_Find_Options_HexByte(args, optIdx++, out ii.I2C_Addr))
							goto PARAM_ERR;
						if (!CaUtil.Args_Find_Options_Short(args, optIdx++, out ii.I2C_Clock))
							goto PARAM_ERR;

						break;
					case EJ732_AccPath.USB_KIT_I2C_EJ732_I2C_EJ732:
						if (!CaUtil.Args_Find_Options_HexByte(args, optIdx++, out ii.I2C_Addr))
							goto PARAM_ERR;
						if (!CaUtil.Args_Find_Options_Short(args, optIdx++, out ii.I2C_Clock))
							goto PARAM_ERR;
						if (!CaUtil.Args_Find_Options_HexByte(args, optIdx++, out ii.I2C1_Addr))
							goto PARAM_ERR;
						break;
					case EJ732_AccPath.USB_EJ732_CC_eMarker:
						ii.eMarker_SOP2 = false;
						// The word after USB_EJ732_CC_eMarker is optional. Only "sop2" selects
						// SOP2, and any other word leaves SOP1.
						if (CaUtil.Args_Find_Options_String(args, optIdx, out sVal))
						{
							optIdx++;
							if (sVal.ToLower() == "sop1")
								ii.eMarker_SOP2 = false;
							else if (sVal.ToLower() == "sop2")
								ii.eMarker_SOP2 = true;
						}

						break;
				}
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-dualport")) != -1)
				ii.bDualPort = true;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-resetn")) != -1)
				ii.bDisableChipReset = true;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-backupen")) != -1)
				ii.bEnableBackup = true;

			if ((optIdx = CaUtil.Args_Find_Options(args, "-devicepath")) != -1)
			{
				optIdx++;
				// The word after -devicepath is taken as it stands.
				ii.strDevicePath = args[optIdx++];
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-devitfnum")) != -1)
			{
				optIdx++;
				// A non-integer word after -devitfnum or -resetdelaycheck is silently ignored, and
				// IspInfo keeps its own value.
				if (CaUtil.Args_Find_Options_Int(args, optIdx, out iVal))
					ii.nDeviceItfNum = iVal;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-resetdelaycheck")) != -1)
			{
				optIdx++;
				if (CaUtil.Args_Find_Options_Int(args, optIdx, out iVal))
					ii.nResetDelayCheck = iVal;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-forcedisc")) != -1)
			{
				optIdx++;
				// -forcedisc always sets Force_DisconnectTypeC and requires a following word.
				// "cc", "vconn" and "cc_vconn" choose which lines to disconnect. Any other word
				// leaves both sub-flags unset.
				ii.Force_DisconnectTypeC = true;

				sVal = "";
				if (!CaUtil.Args_Find_Options_String(args, optIdx++, out sVal))
					goto PARAM_ERR;

				if (sVal.ToLower() == "cc")
					ii.DisconnectTypeC_CC = true;
				else if (sVal.ToLower() == "vconn")
					ii.DisconnectTypeC_VCONN = true;
				else if (sVal.ToLower() == "cc_vconn")
				{
					ii.DisconnectTypeC_CC = true;
					ii.DisconnectTypeC_VCONN = true;
				}
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-g2")) != -1)
			{
				ii.IsG2 = true;
			}

			IspAction.ispInfoList.Add(ii);
			IspAction.instance.IspProcess();

			return true;


		PARAM_ERR:
			ErrCode.SetError(2, "Parameter Invalid.");
			return true;
		}

		/// <summary>
		/// The three boolean flags are assigned on both branches, so only their presence in this
		/// command decides their value. -spi-sel, -kit-fw and -pd-fw read the following word
		/// straight into EJ899_Isp_Offline fields. When they are absent, those fields keep whatever
		/// value they already held.
		/// </summary>
		private static bool Cmd_EJ732_Isp_Offline(string[] args)
		{
			int optIdx = 0;

			if (CaUtil.Args_Find_Options(args, "-732") != -1)
			{
				EJ899_Isp_Offline.ej732_Is732 = true;
			}
			else
			{
				EJ899_Isp_Offline.ej732_Is732 = false;
			}

			if (CaUtil.Args_Find_Options(args, "-pd2-en") != -1)
			{
				EJ899_Isp_Offline.ej732_HasPD2 = true;
			}
			else
			{
				EJ899_Isp_Offline.ej732_HasPD2 = false;
			}

			if (CaUtil.Args_Find_Options(args, "-backup-en") != -1)
			{
				EJ899_Isp_Offline.ej732_BackupEn = true;
			}
			else
			{
				EJ899_Isp_Offline.ej732_BackupEn = false;
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-spi-sel")) != -1)
			{
				if (!CaUtil.Args_Find_Options_Int(args, optIdx + 1, out EJ899_Isp_Offline.ej732_SpiPinSel))
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-kit-fw")) != -1)
			{
				if (!CaUtil.Args_Find_Options_String(args, optIdx + 1, out EJ899_Isp_Offline.ej732_strFileKit))
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}
			}

			if ((optIdx = CaUtil.Args_Find_Options(args, "-pd-fw")) != -1)
			{
				if (!CaUtil.Args_Find_Options_String(args, optIdx + 1, out EJ899_Isp_Offline.ej732_strFilePD))
				{
					ErrCode.SetError(2, "Parameter Invalid.");
					return true;
				}
			}

			// The checks run after parsing. The pin selection must be from 0 to 3, and both file
			// names must be non-empty. Each failure records error code 2.
			if (EJ899_Isp_Offline.ej732_SpiPinSel < 0 || EJ899_Isp_Offline.ej732_SpiPinSel > 3)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}
			if (EJ899_Isp_Offline.ej732_strFileKit.Length == 0)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}
			if (EJ899_Isp_Offline.ej732_strFilePD.Length == 0)
			{
				ErrCode.SetError(2, "Parameter Invalid.");
				return true;
			}

			// The call takes no arguments, so the options above reach it only through the
			// EJ899_Isp_Offline fields set here.
			EJ899_Isp_Offline.UpdateFW_732();
			return true;
		}
		#endregion
	}
}
