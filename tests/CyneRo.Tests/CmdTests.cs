/*
 * Runs each CyneRoCmd command in-process by calling the program's private static Main through
 * reflection. Run swaps Console.Out for a StringWriter, invokes Main, restores the console, then
 * reads Environment.ExitCode (how a command reports failure) and resets it to 0. Inputs are built
 * in a temporary folder per test: Ej899_Image generates an EJ899 image from PROFILE and a
 * patterned firmware, and later commands program, compare or dump it on the kept chip memory.
 * Run_Process instead starts a separate mono process with its own CYNERO_CHIPS folder, for state
 * that must outlive a single run. Dispose deletes the folder and the *.tmp kit images in the
 * install path, and clears the variable, exit code and ErrCode state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using DrateTo.FunHwSetting;
using DrateTo.Util;
using Xunit;
using static CyneRo.Tests.TestUtil;

namespace CyneRo.Tests
{
    /// <summary>
    /// CyneRoCmd's commands, each run through the program's Main as a user runs it, with its console
    /// output captured. The simulated chips keep their memory for the whole test process, so a command
    /// that programs can be followed by one that reads back.
    /// </summary>
    [Collection("CYNERO_DEVICES")]
    public class CmdTests : IDisposable
    {
        const string PROFILE = "[Section_PreLoad]\nR_F004=01\n[Section_Normal]\n// @Fun Type-C | TYPEC_CTRL1\nR_80D0[2]=01\nR_9000=5A\n";

        /// <summary>
        /// Main is found by type name in the assembly of Spectra7_Prog. If that name changes,
        /// GetType returns null and the field initializer throws, which fails every test in the
        /// class.
        /// </summary>
        static readonly MethodInfo miMain = typeof(CyneRo2Cmd.Spectra7_Prog).Assembly
            .GetType("CyneRo2Cmd.CyneRoCmd_Prog").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// xunit makes a new instance for each test, so each test gets its own folder.
        /// </summary>
        readonly string strDir = TempDir("cmd_");
        /// <summary>
        /// Holds the console text of the most recent Run only; each Run replaces it.
        /// </summary>
        string strOut = "";

        public void Dispose()
        {
            Directory.Delete(strDir, true);
            // Offline and OTP/MTP commands leave kit images such as kit.bin.tmp in the install
            // path; they are removed so the next test reads its own.
            foreach (string f in Directory.GetFiles(CaUtil.InstallPath, "*.tmp")) File.Delete(f);
            Environment.SetEnvironmentVariable("CYNERO_DEVICES", null);
            Environment.ExitCode = 0;
            // Resets ErrCode, so an error recorded by one test does not carry into the next.
            ErrCode.Initiate();
        }

        /// <summary>
        /// Runs "CyneRoCmd args" and returns its exit code; the console text goes to strOut.
        /// </summary>
        int Run(params string[] args)
        {
            StringWriter sw = new StringWriter();
            TextWriter twOld = Console.Out;
            Console.SetOut(sw);
            try
            {
                // An exception from Main arrives wrapped in a TargetInvocationException; the
                // finally block still restores the console.
                miMain.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(twOld);
                // Console_Mode is cleared after every run, whatever Main set it to.
                CaUtil.Console_Mode = false;
            }
            strOut = sw.ToString();
            int nExit = Environment.ExitCode;
            // ExitCode is reset after reading, so a later command that never sets it reports 0
            // rather than this run's code.
            Environment.ExitCode = 0;
            return nExit;
        }

        string Path_Of(string strName)
        {
            return Path.Combine(strDir, strName);
        }

        static bool Ej899Crc_Ok(string strFile)
        {
            // Runs GenCRC over the opened file with true as its second argument; the tests treat a
            // true result as meaning the image's CRC is right.
            using (FileStream fs = File.OpenRead(strFile)) return EJ899.GenCRC(fs, true);
        }

        /// <summary>
        /// An EJ899 image: "-ej899-genimg" with the options given, from PROFILE and a 4 KiB firmware.
        /// </summary>
        string Ej899_Image(string strName, params string[] opts)
        {
            string strPro = File_Make(strDir, strName + ".pro", PROFILE);
            string strFw = File_Make(strDir, strName + "_fw.bin", Pattern(4096, 7, 3));
            string strImg = Path_Of(strName + ".bin");
            // The arguments come out as -ej899-genimg, then the options, then profile, firmware
            // and output. For example, Ej899_Image("spi", "-spi", "64") runs -ej899-genimg -spi 64
            // spi.pro spi_fw.bin spi.bin, and a nonzero exit fails the calling test.
            Assert.Equal(0, Run(new[] { "-ej899-genimg" }.Concat(opts).Concat(new[] { strPro, strFw, strImg }).ToArray()));
            return strImg;
        }

        [Fact]
        public void VersionPrintsTheAssemblyVersion()
        {
            Assert.Equal(0, Run("-vers"));
            Assert.Contains(CaUtil.Version, strOut);
        }

        [Fact]
        public void NoOrUnknownCommandShowsUsageWithExit2()
        {
            // With no arguments, and again with an unknown flag, the program prints the usage text
            // and exits with 2.
            Assert.Equal(2, Run());
            Assert.Contains("Usage: CyneRoCmd", strOut);
            Assert.Equal(2, Run("-nothing"));
            Assert.Contains("-ej732-isp:   USB_EJ732 | USB_KIT_CC_EJ732", strOut);
        }

        [Fact]
        public void BadArgumentsGiveUsageOrTheCommandsOwnError()
        {
            // -crc without a file falls back to usage; the other two commands parse their options
            // and report their own invalid-parameter error, also with exit 2.
            Assert.Equal(2, Run("-crc"));
            Assert.Contains("Usage: CyneRoCmd", strOut);
            Assert.Equal(2, Run("-ej899-isp", "-i", "-path", "USB_NOWHERE"));
            Assert.Contains("err- Parameter Invalid.", strOut);
            Assert.Equal(2, Run("-ej732-isp-offline", "-kit-fw", "k.bin", "-pd-fw", "p.bin", "-spi-sel", "4"));
            Assert.Contains("err- Parameter Invalid.", strOut);
        }

        [Fact]
        public void CrcPrintsTheFileChecksums()
        {
            Assert.Equal(0, Run("-crc", File_Make(strDir, "s.bin", new byte[] { 1, 2, 3 })));
            // For bytes 1, 2, 3 the sum is 6, printed with its complement 0x100 - 6 = 0xFA.
            Assert.Contains("Checksum: 06 / FA", strOut);
            Assert.Contains("CRC-16(ARC): A110", strOut);
            Assert.Contains("CRC-16(MODBUS): 6161", strOut);
            Assert.Contains("CRC-32: 55BC801D", strOut);
            // A missing file gives exit 1 and the file error text.
            Assert.Equal(1, Run("-crc", Path_Of("none.bin")));
            Assert.Contains("err- Could not find file", strOut);
        }

        [Fact]
        public void Kit899InitSetsUpTheKit()
        {
            Assert.Equal(0, Run("-kit-899-init"));
            Assert.Contains("Process Finished.", strOut);
        }

        [Fact]
        public void WithoutDevicesTheCommandsGiveTheirNoDeviceErrors()
        {
            // With no devices, each command fails with its own code: 1, 200, 200 and 203.
            Environment.SetEnvironmentVariable("CYNERO_DEVICES", "none");
            Assert.Equal(1, Run("-kit-899-init"));
            Assert.Equal(200, Run("-ej899-isp", "-i", "-path", "USB_KIT_CC_EJ899"));
            Assert.Contains("err- Device not found.", strOut);
            Assert.Equal(200, Run("-ej899-isp-kit", "-i", "kit.bin"));
            Assert.Contains("err- Find CyneRo Device fail.", strOut);
            Assert.Equal(203, Run("-alratro-isp", "-i", "-path", "USB_JLINK_SWD_EJ", "4000"));
            Assert.Contains("err- Device connect failed", strOut);
        }

        [Fact]
        public void Ej899GenHwImgWritesTheHwImageWithFaeVersionAndNote()
        {
            string strPro = File_Make(strDir, "my.pro", PROFILE);
            // -fae_ver takes 12 hex digits, which become the 6 bytes 01-06 at image offsets 16-21,
            // right after 8C 49 0F. The text report is named after the profile, my.txt.
            Assert.Equal(0, Run("-ej899-genhwimg", "-fae_ver", "010203040506", strPro, Path_Of("hw.bin")));
            Assert.Contains("Output File: hw.bin, my.txt", strOut);

            byte[] img = File.ReadAllBytes(Path_Of("hw.bin"));
            Assert.Equal(new byte[] { 0xEF, 0xBE, 0x0C, 0x0C, 0xFF, 0xFF, 0xFF, 0xFF, 0x55 }, img.Take(9));
            Assert.Equal(new byte[] { 0x8C, 0x49, 0x0F, 1, 2, 3, 4, 5, 6 }, img.Skip(13).Take(9));
            Assert.True(Ej899Crc_Ok(Path_Of("hw.bin")));
            Assert.StartsWith("======== Checksum / CRC of Hardware Setting", File.ReadAllText(Path_Of("my.txt")));

            // Four hex digits are too few, so the command exits with 1 and reports an invalid
            // parameter.
            Assert.Equal(1, Run("-ej899-genhwimg", "-fae_ver", "0102", strPro, Path_Of("hw2.bin")));
            Assert.Contains("err- Parameter Invalid.", strOut);

            // 16 registers in a row from 800F: the group is cut at 10, as a count of 16 there would
            // make the group header FF, the end mark.
            strPro = File_Make(strDir, "run.pro", "[Section_Normal]\nR_8000=01\n" + string.Concat(Enumerable.Range(1, 16).Select(i => string.Format("R_{0:X4}={1:X2}\n", 0x800E + i, i))));
            Assert.Equal(0, Run("-ej899-genhwimg", strPro, Path_Of("hw3.bin")));
            byte[] run = File.ReadAllBytes(Path_Of("hw3.bin"));
            // From offset 39 the 20 bytes hold F9 00, then the values 1-10, then 95 01, then the
            // values 11-16: one run split into two groups.
            Assert.Equal(new byte[] { 0xF9, 0x00 }.Concat(Pattern(10, 1, 1)).Concat(new byte[] { 0x95, 0x01 }).Concat(Pattern(6, 1, 11)), run.Skip(39).Take(20));
        }

        [Fact]
        public void Ej899GenImgWritesAnSpiImageOfTheGivenSize()
        {
            string strImg = Ej899_Image("spi", "-spi", "64");
            Assert.Contains("Flash: SPI 64K", strOut);
            byte[] img = File.ReadAllBytes(strImg);
            // -spi 64 gives an image of 64 × 1024 = 65536 bytes.
            Assert.Equal(65536, img.Length);
            Assert.Equal(new byte[] { 0xEF, 0xBE, 0x0C, 0x0C }, img.Take(4));
            Assert.True(Ej899Crc_Ok(strImg));
        }

        [Fact]
        public void Ej899IspVfShowsTheVersionInAnImage()
        {
            // The FAE version given to genimg is what -vf prints back from the file.
            string strImg = Ej899_Image("v", "-fae_ver", "112233445566");
            Assert.Equal(0, Run("-ej899-isp", "-vf", strImg));
            Assert.Contains("ROM Code Version (80F4-80F9): 11-22-33-44-55-66", strOut);
        }

        [Fact]
        public void Ej899IspProgramsComparesErasesAndIdentifiesTheChip()
        {
            // The steps depend on each other, because the chip keeps its memory between runs:
            // program, compare, identity check, a mismatching image, dump, erase, dump again,
            // identify.
            string strImg = Ej899_Image("mtp", "-mtp", "-fae_ver", "A1A2A3A4A5A6");
            Assert.Equal(0, Run("-ej899-isp", "-p", strImg, "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(0, Run("-ej899-isp", "-cmp", strImg, "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(0, Run("-ej899-isp", "-ichk", strImg, "-path", "USB_EJ899"));
            Assert.Contains("Chip (80F4-80FF): A1-A2-A3-A4-A5-A6-", strOut);
            Assert.Contains("Pass: version match", strOut);
            // An image built with a different FAE version makes -ichk exit nonzero.
            Assert.NotEqual(0, Run("-ej899-isp", "-ichk", Ej899_Image("other", "-mtp", "-fae_ver", "B1B2B3B4B5B6"), "-path", "USB_EJ899"));
            Assert.Contains("Fail: version not match", strOut);
            Assert.Equal(0, Run("-ej899-isp", "-d", Path_Of("dump.bin"), "-mtp", "-path", "USB_EJ899"));
            // The last 6 bytes (0xDFFA-0xDFFF) are the chip's trim data, which Program leaves alone
            Assert.Equal(File.ReadAllBytes(strImg).Take(0x1FFA), File.ReadAllBytes(Path_Of("dump.bin")).Take(0x1FFA));
            Assert.Equal(0, Run("-ej899-isp", "-e", "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(0, Run("-ej899-isp", "-d", Path_Of("dump.bin"), "-mtp", "-path", "USB_EJ899"));
            // After the erase, every byte before the trim data reads 0xFF.
            Assert.All(File.ReadAllBytes(Path_Of("dump.bin")).Take(0x1FFA), b => Assert.Equal(0xFF, b));
            Assert.Equal(0, Run("-ej899-isp", "-i", "-path", "USB_EJ899"));
            Assert.Contains("HwKernel (F322-F323): 00-00", strOut);
        }

        /// <summary>
        /// A chip keeps what was programmed into it when the program ends: a second CyneRoCmd process
        /// (its simulated chips loaded from the same CYNERO_CHIPS folder) compares and dumps what the first
        /// programmed, and a blank folder gives a blank chip.
        /// </summary>
        [Fact]
        public void ProgrammedMtpStaysForTheNextRun()
        {
            string strImg = Ej899_Image("nv", "-mtp");
            string strChips = TempDir("chips_");
            // Every call is a fresh process. Only the CYNERO_CHIPS folder, which all of them
            // share, carries the programmed contents from one call to the next.
            Assert.Equal(0, Run_Process(strChips, "-ej899-isp", "-p", strImg, "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(0, Run_Process(strChips, "-ej899-isp", "-cmp", strImg, "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(0, Run_Process(strChips, "-ej899-isp", "-d", Path_Of("dump.bin"), "-mtp", "-path", "USB_EJ899"));
            Assert.Equal(File.ReadAllBytes(strImg).Take(0x1FFA), File.ReadAllBytes(Path_Of("dump.bin")).Take(0x1FFA));
            // A new, empty chips folder gives a blank chip, so the compare fails with exit 1.
            Assert.Equal(1, Run_Process(TempDir("chips_"), "-ej899-isp", "-cmp", strImg, "-mtp", "-path", "USB_EJ899"));
            Directory.Delete(strChips, true);
        }

        /// <summary>Runs "mono CyneRoCmd.exe args" as a process of its own, with the chips of strChips.</summary>
        static int Run_Process(string strChips, params string[] args)
        {
            // Each argument is wrapped in double quotes and joined with spaces, and the process
            // starts in the install path, where CyneRoCmd.exe is.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "CyneRoCmd.exe " + string.Join(" ", args.Select(s => "\"" + s + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = CaUtil.InstallPath
            };
            psi.EnvironmentVariables["CYNERO_CHIPS"] = strChips;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
            {
                // Standard output is read to the end before WaitForExit, so a full redirected pipe
                // cannot block the child while the test waits.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void Ej899IspDdc2biUpdatesTheDisplayChip()
        {
            // The arguments after -ddc2bi_isp are 6E, 100 and 256, then a 300-byte driver and a
            // 600-byte image. The third argument, 256, is echoed as the maximum payload size.
            Assert.Equal(0, Run("-ej899-isp", "-ddc2bi_isp", "6E", "100", "256", File_Make(strDir, "drv.bin", Pattern(300, 3, 1)),
                File_Make(strDir, "img.bin", Pattern(600, 5, 2)), "-path", "USB_EJ899"));
            Assert.Contains("Max Payload Size: 256 bytes", strOut);
            Assert.Contains("Reset", strOut);
        }

        [Fact]
        public void Ej899IspOfflineProgramsKitAndTargetIntoTheKitFlash()
        {
            string strKit = Ej899_Image("kit", "-spi", "32"), strTarget = Ej899_Image("target", "-mtp");
            // The kit image was built for a 32K SPI flash, yet the combined kit.bin.tmp is 0x10000
            // bytes. It has 77 01 at 0x8FF0 and the 8192-byte target at 0x9000.
            Assert.Equal(0, Run("-ej899-isp-offline", strKit, strTarget));
            byte[] tmp = File.ReadAllBytes(CaUtil.InstallPath + "kit.bin.tmp");
            Assert.Equal(0x10000, tmp.Length);
            Assert.Equal(new byte[] { 0x77, 0x01 }, tmp.Skip(0x8FF0).Take(2));
            Assert.Equal(File.ReadAllBytes(strTarget), tmp.Skip(0x9000).Take(8192));

            // A dump of the kit's 64K flash equals the tmp file, which shows that the command also
            // programmed the kit.
            Assert.Equal(0, Run("-ej899-isp", "-d", Path_Of("kit_dump.bin"), "-spi", "64", "-path", "USB_KIT"));
            Assert.Equal(tmp, File.ReadAllBytes(Path_Of("kit_dump.bin")));
        }

        [Fact]
        public void Ej899IspKitProgramsTheKitFlashAndIOnlyReadsInfo()
        {
            string strKit = Ej899_Image("kit", "-spi", "32");
            Assert.Equal(0, Run("-ej899-isp-kit", strKit));
            // The kit image was generated with -spi 32, but the program line reports SPI 64K.
            Assert.Contains("[Program  SPI  64K  File: " + strKit, strOut);
            Assert.Equal(0, Run("-ej899-isp", "-cmp", strKit, "-spi", "32", "-path", "USB_KIT"));
            // With -i, the command only reads and prints the chip's information.
            Assert.Equal(0, Run("-ej899-isp-kit", "-i", strKit));
            Assert.Contains("[GetInfoFromChip]", strOut);
            Assert.Contains("ROM Code Information", strOut);
        }

        [Fact]
        public void Ej732GenImgWritesAnImageWithItsCrc()
        {
            byte[] fw = Pattern(2048, 5, 1);
            // Firmware bytes 508-511 are set to 01-04, and genimg prints them as the firmware
            // version.
            fw[508] = 0x01; fw[509] = 0x02; fw[510] = 0x03; fw[511] = 0x04;
            string strOut732 = Path_Of("732.bin");
            Assert.Equal(0, Run("-ej732-genimg", "-wo-enc-fw", File_Make(strDir, "my.pro", PROFILE),
                File_Make(strDir, "fw.bin", fw), strOut732));
            Assert.Contains("Firmware Version: 01-02-03-04", strOut);

            byte[] img = File.ReadAllBytes(strOut732);
            Assert.Equal(0x26000, img.Length);
            Assert.Equal(new byte[] { 0xCA, 0xFE }, img.Take(2));
            // The firmware starts at 0x2020 plus the big-endian 16-bit value at 0x2008-0x2009. For
            // example, 00 40 there would place it at 0x2060.
            int nFw = 0x2020 + ((img[0x2008] << 8) | img[0x2009]);
            Assert.Equal(fw, img.Skip(nFw).Take(fw.Length));
            using (FileStream fs = File.OpenRead(strOut732)) Assert.True(EJ732_GenImg.Check_CRC32(fs));
        }

        [Fact]
        public void Ej732MergeImgTakesPd2FromTheSecondImage()
        {
            byte[] pd1 = Pattern(0xB000, 1, 0x10), pd2 = Pattern(0xB000, 3, 0x20);
            Assert.Equal(0, Run("-ej732-mergeimg", File_Make(strDir, "pd1.bin", pd1), File_Make(strDir, "pd2.bin", pd2), Path_Of("m.bin")));
            // 155648 bytes is 0x26000, the same size genimg produces.
            Assert.Contains("Output Size: 155648 bytes", strOut);
            byte[] img = File.ReadAllBytes(Path_Of("m.bin"));
            // Bytes 0x2000 through 0xAFFF of the second image land at 0x14000 in the merged image.
            Assert.Equal(pd2.Skip(0x2000).Take(0x9000), img.Skip(0x14000).Take(0x9000));
            using (FileStream fs = File.OpenRead(Path_Of("m.bin"))) Assert.True(EJ732_GenImg.Check_CRC32(fs));
        }

        [Fact]
        public void Ej732IspProgramsComparesAndIdentifiesTheChip()
        {
            string strImg = Path_Of("732.bin");
            Assert.Equal(0, Run("-ej732-genimg", File_Make(strDir, "my.pro", PROFILE), File_Make(strDir, "fw.bin", Pattern(2048, 5, 1)), strImg));
            Assert.Equal(0, Run("-ej732-isp", "-full-pd1", "-p", strImg));
            Assert.Contains("[PD1]", strOut);
            Assert.Equal(0, Run("-ej732-isp", "-full-pd1", "-cmp", strImg));
            Assert.Equal(0, Run("-ej732-isp", "-i"));
            Assert.Contains("[Path: USB_EJ732]", strOut);
            // -i without -path reports USB_EJ732 as the path.
            Assert.Contains("Chip ID: A0", strOut);
            Assert.Contains("Firmware Version: ED-F2-F7-FC", strOut);     // the firmware's bytes 508-511
        }

        [Fact]
        public void Ej732IspOfflineBuildsTheKitImageAndProgramsTheKit()
        {
            byte[] fw = Pattern(2048, 5, 1);
            string strPd = Path_Of("pd.bin");
            Assert.Equal(0, Run("-ej732-genimg", File_Make(strDir, "my.pro", PROFILE), File_Make(strDir, "fw.bin", fw), strPd));
            string strKit = Ej899_Image("kit", "-spi", "32");
            Assert.Equal(0, Run("-ej732-isp-offline", "-kit-fw", strKit, "-pd-fw", strPd, "-732", "-spi-sel", "1"));
            // The option line echoes -732 and -spi-sel 1.
            Assert.Contains("[EJ732 PD1 w/o_Backup SPI_PIN_SEL_1]", strOut);

            byte[] tmp = File.ReadAllBytes(CaUtil.InstallPath + "kit.bin.tmp");
            // The tmp image is 0x1B000 bytes; Take(0x8002).Skip(0x8000) picks bytes 0x8000-0x8001,
            // which hold 77 09.
            Assert.Equal(0x1B000, tmp.Length);
            Assert.Equal(new byte[] { 0x77, 0x09 }, tmp.Take(0x8002).Skip(0x8000));
            // The PD image's bytes 0x2000-0xAFFF are copied to 0x9000.
            Assert.Equal(File.ReadAllBytes(strPd).Skip(0x2000).Take(0x9000), tmp.Skip(0x9000).Take(0x9000));
        }

        [Fact]
        public void RegMapDumpsTheKitRegisters()
        {
            Assert.Equal(0, Run("-regmap", "-chip", "EJ899", "-path", "RegAcc_CyneRo", Path_Of("rm.txt")));
            Assert.Contains("--- Get Register Done.", strOut);
            // The dump file must contain this exact line for the row starting at 8000.
            Assert.Contains("8000: 00 00 00 00 00 00 00 00 00 00 00 A1 00 00 00 00", File.ReadAllLines(Path_Of("rm.txt")));
        }

        [Fact]
        public void AlratroGenImgWritesAnIspImage()
        {
            byte[] fw = Pattern(0x1400, 11, 5);
            fw[0xFFC] = 1; fw[0xFFD] = 2; fw[0xFFE] = 3; fw[0xFFF] = 4;
            Assert.Equal(0, Run("-alratro-genimg", "-in", File_Make(strDir, "hw.txt", "R_40020838=11223344\n"),
                File_Make(strDir, "fw.bin", fw), "-out", Path_Of("isp.bin"), "-isp"));
            // Bytes 0xFFC-0xFFF (01 02 03 04) are printed as 04030201.
            Assert.Contains("Firmware Version: 04030201", strOut);
            byte[] img = File.ReadAllBytes(Path_Of("isp.bin"));
            Assert.Equal(8192, img.Length);
            // The image begins with the four version bytes as stored, then four zero bytes, then
            // the register value 11223344 written high byte first.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0, 0x11, 0x22, 0x33, 0x44 }, img.Take(12));
        }

        [Fact]
        public void AlratroGenImgBuildsADataBlockFromTheShippedDescriptorSet()
        {
            // The data block file names the descriptor set; generated files are written beside them.
            foreach (string f in Directory.GetFiles(CaUtil.ProfileDirectory + "Desc")) File.Copy(f, Path_Of(Path.GetFileName(f)));
            // MiscPath "." and the ConfigFile name are both resolved in the temporary folder,
            // where the shipped Desc files were copied.
            string strDb = File_Make(strDir, "db.xml", "<DataBlock><MiscPath>.</MiscPath><ConfigFile>ALRATRO_Desc.xml</ConfigFile></DataBlock>");

            Assert.Equal(0, Run("-alratro-genimg", "-in", strDb, "-out", Path_Of("db.bin"), "-datablock"));
            // The P-side USB 2 device descriptor, with the set's vendor and product ids.
            Assert.Contains("12-01-10-02-EF-02-01-40-00-E0-02-00", BitConverter.ToString(File.ReadAllBytes(Path_Of("db.bin"))));
        }

        [Fact]
        public void AlratroIspProgramsAndDumpsTheFullImage()
        {
            byte[] img = Pattern(0x4400, 13, 7);
            // The 0x4400-byte image starts with CA FE.
            img[0] = 0xCA; img[1] = 0xFE;
            string strImg = File_Make(strDir, "full.bin", img);
            Assert.Equal(0, Run("-alratro-isp", "-p", strImg, "-full"));
            Assert.Equal(0, Run("-alratro-isp", "-d", Path_Of("dump.bin"), "-full", "-path", "USB_JLINK_SWD_EJ", "4000"));
            byte[] dump = File.ReadAllBytes(Path_Of("dump.bin"));
            // The full dump is 128 KiB: the programmed image first, then bytes that all read 0xFF.
            Assert.Equal(128 * 1024, dump.Length);
            Assert.Equal(img, dump.Take(img.Length));
            Assert.All(dump.Skip(img.Length), b => Assert.Equal(0xFF, b));
        }

        [Fact]
        public void Ej903GenImgWritesTheImage()
        {
            Assert.Equal(0, Run("-ej903-genimg", File_Make(strDir, "hw.bin", Pattern(256, 1, 0x40)), File_Make(strDir, "fw.bin", Pattern(1000, 3, 0)), Path_Of("903.bin")));
            Assert.Contains("Output Size: 1536 bytes", strOut);
            // The output file is 8192 bytes, whatever the reported size.
            Assert.Equal(8192, File.ReadAllBytes(Path_Of("903.bin")).Length);

            // Firmware of whole 256-byte pages: the CRC byte after it needs one page more, in the size too.
            Assert.Equal(0, Run("-ej903-genimg", Path_Of("hw.bin"), File_Make(strDir, "fw2.bin", Pattern(1024, 3, 0)), Path_Of("903b.bin")));
            // 1000 firmware bytes plus the CRC byte fit in 4 pages, but 1024 plus the CRC need 5,
            // so the reported size grows by 1792 - 1536 = 256.
            Assert.Contains("Output Size: 1792 bytes", strOut);
            Assert.Equal(new byte[] { 0x00, 0x05 }, File.ReadAllBytes(Path_Of("903b.bin")).Skip(248).Take(2));
        }

        [Fact]
        public void Ej9x3OtpPutsTheTargetAndBankIntoTheKitImage()
        {
            string strKit = Ej899_Image("kit", "-spi", "32");
            Assert.Equal(0, Run("-ej9x3-otp", "-file", strKit, File_Make(strDir, "t.bin", Pattern(64, 1, 0x40)), "2", "-single"));
            byte[] tmp = File.ReadAllBytes(CaUtil.InstallPath + "kit.bin.tmp");
            // Byte 6 of the 8-byte header at 0x8000 is 02, the bank given; the 64-byte target
            // follows at 0x8010.
            Assert.Equal(new byte[] { 0x70, 0x71, 0xD0, 0x00, 0x40, 0xA0, 0x02, 0x00 }, tmp.Skip(0x8000).Take(8));
            Assert.Equal(Pattern(64, 1, 0x40), tmp.Skip(0x8010).Take(64));
        }

        [Fact]
        public void Ej9x3MtpPutsTheTargetIntoTheKitImage()
        {
            string strKit = Ej899_Image("kit", "-spi", "32");
            Assert.Equal(0, Run("-ej9x3-mtp", "-file", strKit, File_Make(strDir, "t.bin", Pattern(8192, 1, 0x40)), "-multi", "-delcnt", "5"));
            byte[] tmp = File.ReadAllBytes(CaUtil.InstallPath + "kit.bin.tmp");
            // With -multi and -delcnt 5 the header differs from the OTP case, and the 8192-byte
            // target again follows at 0x8010.
            Assert.Equal(new byte[] { 0x70, 0x71, 0xD1, 0x20, 0x00, 0xA1, 0xFF, 0x05 }, tmp.Skip(0x8000).Take(8));
            Assert.Equal(Pattern(8192, 1, 0x40), tmp.Skip(0x8010).Take(8192));
        }

        [Fact]
        public void Ej9x3IspProgramsAndComparesTheEmarker()
        {
            string strImg = Path_Of("903.bin");
            // -add-ver is passed so that -ej9x3-isp -i has a firmware version to report after
            // programming and comparing.
            Assert.Equal(0, Run("-ej903-genimg", "-add-ver", File_Make(strDir, "hw.bin", Pattern(256, 1, 0x40)), File_Make(strDir, "fw.bin", Pattern(1000, 3, 0)), strImg));
            Assert.Equal(0, Run("-ej9x3-isp", "-p", strImg));
            Assert.Equal(0, Run("-ej9x3-isp", "-cmp", strImg));
            Assert.Equal(0, Run("-ej9x3-isp", "-i"));
            Assert.Contains("Firmware Version (FD-FC-FB-FA): FD-FA-F7-F4", strOut);     // the firmware's bytes 1FF-1FC
        }

        [Fact]
        public void Spectra7ProgramsAndChecksTheVr8050()
        {
            Assert.Equal(0, Run("-spectra7", "-vr8050"));
            // -vr8050 reports finding the device at slave address 68.
            Assert.Contains("Slave Address 68 found.", strOut);
            Assert.Equal(0, Run("-spectra7", "-vr8050-chk"));
            // The check reads register 0x0000, prints 0x90 and passes.
            Assert.Contains("Read Register 0x0000 = 0x90", strOut);
            Assert.Contains("Check Pass", strOut);
        }

        [Fact]
        public void OiacPinTestPasses()
        {
            // The pin test must exit with 0 and print both the SYS_PWR_STS check and PASS.
            Assert.Equal(0, Run("-oiac", "-pintest"));
            Assert.Contains("Check SYS_PWR_STS L", strOut);
            Assert.Contains("PASS", strOut);
        }
    }
}
