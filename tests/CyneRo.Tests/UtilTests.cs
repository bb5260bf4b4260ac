/*
 * Unit tests for the helpers: enum lookup by description or member name, command-line option
 * scanning, the CRC-8 engine, and config save and load. Each test class is independent. The config
 * test writes a temporary file beside the test run and deletes it again.
 */
using System.IO;
using System.Text;
using DrateTo.Hardware;
using DrateTo.Util;
using Xunit;

namespace CyneRo.Tests
{
    public class EnumUtilTests
    {
        [Fact]
        public void GetEnumObjMatchesTheDescriptionText()
        {
            // The lookup matches the description text "PD Not Ready" rather than the member name,
            // and ToDescription gives that same text back.
            Assert.Equal(DevCyneRoErr.PD_Not_Ready, EnumUtil.GetEnumObj(typeof(DevCyneRoErr), "PD Not Ready"));
            Assert.Equal("PD Not Ready", DevCyneRoErr.PD_Not_Ready.ToDescription());
        }

        [Fact]
        public void GetEnumObjByNameMatchesTheMemberName()
        {
            // With the third argument true the member name is matched instead, and "pd_disconnect"
            // still finds PD_Disconnect, so the name match ignores case.
            Assert.Equal(DevCyneRoErr.PD_Disconnect, EnumUtil.GetEnumObj(typeof(DevCyneRoErr), "pd_disconnect", true));
        }

        [Fact]
        public void GetEnumObjIsNullWhenNothingMatches()
        {
            // Each mode matches only its own kind of text: the member name fails without the flag
            // and the description fails with it, and a miss yields null.
            Assert.Null(EnumUtil.GetEnumObj(typeof(DevCyneRoErr), "PD_Disconnect"));
            Assert.Null(EnumUtil.GetEnumObj(typeof(DevCyneRoErr), "PD Disconnect", true));
        }
    }

    public class ArgsTests
    {
        /// <summary>
        /// Indices: 1 "-PATH", 2 "USB_KIT", 3 "c4", 4 "-spi", 5 "64", 7 "0102A3", 8 "-crc". There
        /// are 9 entries, so index 9 is past the end.
        /// </summary>
        static readonly string[] args = { "-ej899-isp", "-PATH", "USB_KIT", "c4", "-spi", "64", "-fae_ver", "0102A3", "-crc" };

        [Fact]
        public void OptionsAreFoundIgnoringCase()
        {
            // The option's own index comes back (1 for "-PATH" searched as "-path"), and -1 when
            // absent.
            Assert.Equal(1, CaUtil.Args_Find_Options(args, "-path"));
            Assert.Equal(-1, CaUtil.Args_Find_Options(args, "-mtp"));
        }

        [Fact]
        public void RefFormSetsTheValueOnGoodInputAndKeepsItOnBad()
        {
            byte bAddr = 0xC0;
            // The value helpers take the index of the value itself, not the option: index 3 holds
            // "c4", which parses as hex to 0xC4.
            Assert.True(CaUtil.Args_Find_Options_HexByte(args, 3, ref bAddr));
            Assert.Equal(0xC4, bAddr);
            // "-spi" at index 4 is not a hex byte, so the call fails and bAddr keeps its earlier
            // 0xC4.
            Assert.False(CaUtil.Args_Find_Options_HexByte(args, 4, ref bAddr));
            Assert.Equal(0xC4, bAddr);

            string strCfg = "none";
            // A string value is refused both at index 4, which holds the option "-spi", and at 9,
            // past the end, and the ref variable keeps "none".
            Assert.False(CaUtil.Args_Find_Options_String(args, 4, ref strCfg));
            Assert.False(CaUtil.Args_Find_Options_String(args, 9, ref strCfg));
            Assert.Equal("none", strCfg);
        }

        [Fact]
        public void OutFormParsesDecimalAndHexAndFailsPastTheEnd()
        {
            // "64" at index 5 is read as decimal 64, not hex 0x64.
            Assert.True(CaUtil.Args_Find_Options_Int(args, 5, out int nSize));
            Assert.Equal(64, nSize);
            // The hex string is split into byte pairs: "01" "02" "A3" gives { 0x01, 0x02, 0xA3 }.
            Assert.True(CaUtil.Args_Find_Options_HexString(args, 7, out byte[] bVer));
            Assert.Equal(new byte[] { 0x01, 0x02, 0xA3 }, bVer);
            // "USB_KIT" is not hex, so the call fails, and so does the int read past the end.
            Assert.False(CaUtil.Args_Find_Options_HexString(args, 2, out bVer));
            Assert.False(CaUtil.Args_Find_Options_Int(args, 9, out nSize));
        }
    }

    public class CrcTests
    {
        static readonly byte[] check = Encoding.ASCII.GetBytes("123456789");

        [Fact]
        public void Crc8OfThePolynomialX8X5X4Plus1()
        {
            // The exponents 8, 5, 4, 0 give bits 5, 4 and 0 with the x^8 term left implicit: 0x20
            // + 0x10 + 0x01 = 0x31.
            byte poly = Crc8.ComputePolynomial(new byte[] { 8, 5, 4, 0 });
            Assert.Equal(0x31, poly);
            Crc8 crc = new Crc8(poly);
            // Nine ASCII digits with start value 0xFF give 0xF7.
            Assert.Equal(0xF7, crc.ComputeHash(check, 0, check.Length, 0xFF));
            // The one-byte form continues a CRC: two steps equal the CRC of the two bytes.
            Assert.Equal(crc.ComputeHash(check, 0, 2, 0xFF), crc.ComputeHash(crc.ComputeHash((byte)0xFF, check[0]), check[1]));
        }
    }

    public class ConfigTests
    {
        [Fact]
        public void ShippedConfigSavesAndLoadsBack()
        {
            // Loads the settings found beside the test run and checks the shipped default function
            // before anything is changed.
            CfgCyneRo cfg = CfgCyneRo.Load();
            Assert.Equal("DrateTo.FunIsp.IspCtrl", cfg.BasicConfig.DefaultFunction);
            cfg.BasicConfig.FormWidth = 1000;
            cfg.IspCfg.IspALRATRO.I2C_Addr = new byte[] { 0xB2 };

            // The copy goes to its own file, so the settings that CfgCyneRo.Load reads are left
            // untouched.
            string strFile = Path.Combine(TestUtil.RunDir, "CfgCyneRo_test.xml");
            cfg.Save(strFile);
            CfgCyneRo cfg2 = (CfgCyneRo)ConfigBase.Load(strFile, typeof(CfgCyneRo));
            // The file is deleted before the asserts, so a failing assert still leaves no file
            // behind.
            File.Delete(strFile);

            Assert.Equal(1000, cfg2.BasicConfig.FormWidth);
            Assert.Equal(new byte[] { 0xB2 }, cfg2.IspCfg.IspALRATRO.I2C_Addr);
            Assert.Equal(cfg.FlashInfos.Count, cfg2.FlashInfos.Count);
            // Beyond plain values, the round trip keeps the list count and the concrete type of
            // the register map's access path item.
            Assert.IsType<RegAcc_CyneRo_I2C>(cfg2.RegMapCfg.RegMap[0].RegMap_AccPath.Item);
        }

        [Fact]
        public void SpiFlashIsFoundByItsJedecId()
        {
            string strName = "";
            // The three JEDEC bytes pick the W25Q32 entry, whose name comes back through strName.
            FlashInfo info = CaUtil.FindSpiFlashInfo(new byte[] { 0xEF, 0x40, 0x16 }, ref strName);
            Assert.Equal("W25Q32", strName);
            Assert.Equal(4 * 1024 * 1024, info.Size);
            // An ID with no matching entry returns null.
            Assert.Null(CaUtil.FindSpiFlashInfo(new byte[] { 0xFF, 0xFF, 0xFF }, ref strName));
        }
    }
}
