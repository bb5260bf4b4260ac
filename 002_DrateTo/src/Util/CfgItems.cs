using System.Collections.Generic;
using System.Xml.Serialization;

namespace DrateTo.Util
{
    /// <summary>
    /// Recently used files of one file box (ID), newest first, at most Count entries.
    /// </summary>
    public class FilePaths
    {
        [XmlAttribute]
        public string ID { get; set; }

        [XmlAttribute]
        public int Count { get; set; }

        [XmlElement("FilePath")]
        public List<FilePath> FilePath { get; set; }
    }

    public class FilePath
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// SPI NOR flash known by its 3-byte JEDEC id (manufacturer, type, capacity). Size in bytes,
    /// ChipEraseTime in seconds (the wait limit for a chip erase), Erase64K = supports the 64 KB
    /// block erase.
    /// </summary>
    public class FlashInfo
    {
        [XmlAttribute(DataType = "hexBinary")]
        public byte[] JEDEC { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Size { get; set; }

        [XmlAttribute]
        public int ChipEraseTime { get; set; }

        [XmlAttribute]
        public bool Erase64K { get; set; }
    }

    /// <summary>
    /// One ALRATRO HID interface to look for: VID and PID as 2-byte hex, Interface -1 = any
    /// interface, MatchVidOnly = any PID of the VID.
    /// </summary>
    public class ALRATRO_DevId
    {
        [XmlAttribute(DataType = "hexBinary")]
        public byte[] VID { get; set; }

        [XmlAttribute(DataType = "hexBinary")]
        public byte[] PID { get; set; }

        [XmlAttribute]
        public int Interface { get; set; }

        [XmlAttribute]
        public bool MatchVidOnly { get; set; }
    }

    /// <summary>
    /// Serial-number counter of one e-marker image file.
    /// </summary>
    public class BinFileInfo
    {
        [XmlAttribute]
        public string File { get; set; }

        [XmlAttribute]
        public int SN { get; set; }
    }

    /// <summary>
    /// Command-list text of one RegMap command tab (Seq = tab index).
    /// </summary>
    public class RegMap_CmdList
    {
        [XmlAttribute]
        public int Seq { get; set; }

        [XmlText]
        public string CmdList { get; set; }
    }

    #region RegMap access paths (RegMap_AccPath.Item)
    public class RegAcc_EC0
    {
        [XmlAttribute]
        public string Config { get; set; }
    }

    public class RegAcc_EC1
    {
        [XmlAttribute]
        public string Config { get; set; }
    }

    public class RegAcc_EJ899_USB
    {
    }

    public class RegAcc_EJ899_USB_I2C
    {
    }

    public class RegAcc_EJ732_USB
    {
    }

    public class RegAcc_EJ732_USB_I2C
    {
    }

    public class RegAcc_EJ732_USB_I2C_INTERNAL
    {
    }

    public class RegAcc_ALRATRO_USB
    {
    }

    public class RegAcc_JLink
    {
        /// <summary>
        /// SWD clock in kHz.
        /// </summary>
        [XmlAttribute]
        public uint Speed { get; set; }
    }

    public class RegAcc_CyneRo
    {
    }

    public class RegAcc_CyneRo_CC
    {
    }

    public class RegAcc_CyneRo_I2C
    {
    }

    /// <summary>
    /// EJ899 reached through the kit's I2C and the actuator mailbox at BaseAddr (hex text) of
    /// the chip at SlaveAddr.
    /// </summary>
    public class RegAcc_CyneRo_I2C_EJ899_I2C
    {
        [XmlAttribute(DataType = "hexBinary")]
        public byte[] SlaveAddr { get; set; }

        [XmlAttribute]
        public string BaseAddr { get; set; }

        [XmlAttribute]
        public int BurstLen { get; set; }
    }

    public class RegAcc_CyneRo_I2C_EJ732_I2C
    {
        [XmlAttribute(DataType = "hexBinary")]
        public byte[] SlaveAddr { get; set; }

        [XmlAttribute]
        public int Clock { get; set; } = 100;
    }

    public class RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL
    {
        [XmlAttribute(DataType = "hexBinary")]
        public byte[] SlaveAddr { get; set; }

        [XmlAttribute]
        public int Clock { get; set; } = 100;
    }

    public class RegAcc_PMIO0_EC_I2C
    {
        [XmlAttribute]
        public string Config { get; set; }
    }

    public class RegAcc_PMIO0_EC_I2C_EJ899_I2C
    {
        [XmlAttribute]
        public string Config { get; set; }

        [XmlAttribute(DataType = "hexBinary")]
        public byte[] SlaveAddr { get; set; }

        [XmlAttribute]
        public string BaseAddr { get; set; }

        [XmlAttribute]
        public int BurstLen { get; set; }
    }
    #endregion
}
