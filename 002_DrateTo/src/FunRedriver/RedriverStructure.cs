/*
 * XML-serializable profile model. It holds the fixed register lists for each JYS chip type and the
 * per-chip settings that RdrUtil loads, edits and writes back.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// ChipList is indexed by epIndex in RdrUtil. A FIXED list is appended after the eight tuning
    /// bytes when Sel matches its chip type.
    /// </summary>
    public class RedriverTuningConfig
    {
        public List<RegA1D1> JYS13002_FIXED = new List<RegA1D1>();
        public List<RegA1D1> JYS13004_FIXED = new List<RegA1D1>();
        public List<RdrSetting> ChipList = new List<RdrSetting>();
    }
    /// <summary>
    /// Only the hex string properties go to XML: addr="1F" sets addr to 0x1F. HexNumber parsing
    /// rejects a 0x prefix, and values above FF throw OverflowException.
    /// </summary>
    public class RegA1D1
    {
        [XmlIgnore]
        public byte addr { get; set; }
        [XmlIgnore]
        public byte val { get; set; }
        [XmlAttribute("addr")]
        public string HexAddr
        {
            get { return addr.ToString("X2"); }
            set { addr = byte.Parse(value, System.Globalization.NumberStyles.HexNumber); }
        }
        [XmlAttribute("val")]
        public string HexVal
        {
            get { return val.ToString("X2"); }
            set { val = byte.Parse(value, System.Globalization.NumberStyles.HexNumber); }
        }
    }

    /// <summary>
    /// The XML element name chooses the runtime type of RedriverCfg; RdrUtil casts it only to
    /// CFG_JYS.
    /// </summary>
    public class RdrSetting
    {
        public Int32 Idx;

        public byte I2cAddr;
        public Redriver_Sel Sel;//redriver chip select
        public Redriver_Ctrl Ctrl;//control way with kit

        [XmlElement("CFG_JYS", typeof(CFG_JYS))]
        [XmlElement("CFG_JYS13002", typeof(CFG_JYS13002))]
        [XmlElement("CFG_JYS13004", typeof(CFG_JYS13004))]        
        public object RedriverCfg;
    }

    /// <summary>
    /// B0 to B7 map to registers 0 to 7 in RdrUtil. XmlSerializer writes these bytes as decimal
    /// attributes, unlike the hex attributes of RegA1D1.
    /// </summary>
    public class CFG_JYS
    {
        [XmlAttribute]
        public byte B0;

        [XmlAttribute]
        public byte B1;

        [XmlAttribute]
        public byte B2;

        [XmlAttribute]
        public byte B3;

        [XmlAttribute]
        public byte B4;

        [XmlAttribute]
        public byte B5;

        [XmlAttribute]
        public byte B6;

        [XmlAttribute]
        public byte B7;
    }

    /// <summary>
    /// Same eight-byte attribute layout as CFG_JYS, but a separate type, so the CFG_JYS cast does
    /// not accept it.
    /// </summary>
    public class CFG_JYS13002
    {
        [XmlAttribute]
        public byte B0;

        [XmlAttribute]
        public byte B1;

        [XmlAttribute]
        public byte B2;

        [XmlAttribute]
        public byte B3;

        [XmlAttribute]
        public byte B4;

        [XmlAttribute]
        public byte B5;

        [XmlAttribute]
        public byte B6;

        [XmlAttribute]
        public byte B7;
    }
    /// <summary>
    /// Same layout again as a separate type; the CFG_JYS cast rejects it too.
    /// </summary>
    public class CFG_JYS13004
    {
        [XmlAttribute]
        public byte B0;

        [XmlAttribute]
        public byte B1;

        [XmlAttribute]
        public byte B2;

        [XmlAttribute]
        public byte B3;

        [XmlAttribute]
        public byte B4;

        [XmlAttribute]
        public byte B5;

        [XmlAttribute]
        public byte B6;

        [XmlAttribute]
        public byte B7;
    }
}
