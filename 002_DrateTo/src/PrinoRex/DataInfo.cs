/*
 * Describes XML-serializable data entries: each DataInfo holds a tag, a type and a path, plus
 * three uint values written as hex attributes. DataBlock groups a list of these entries with two
 * path strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DrateTo.PrinoRex
{
    public class DataInfo
    {
        [XmlAttribute]
        public TagType tag;

        [XmlAttribute]
        public DataType type;

        /// <summary>
        /// The serializer skips this value and reads and writes it through HexTagV instead, as addr
        /// and len do through their hex properties.
        /// </summary>
        [XmlIgnore]
        public uint tagV { get; set; }

        [XmlIgnore]
        public uint addr { get; set; }

        [XmlIgnore]
        public uint len { get; set; }

        [XmlAttribute("tagV")]
        public string HexTagV
        {
            get
            {
                // Writes eight lowercase hex digits, so 255 becomes 000000ff.
                return tagV.ToString("x8");
            }
            set
            {
                // HexNumber parsing rejects a 0x prefix and throws on non-hex text or on values
                // above ffffffff.
                tagV = uint.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
        }

        [XmlAttribute("addr")]
        public string HexAddr
        {
            get
            {
                return addr.ToString("x8");
            }
            set
            {
                addr = uint.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
        }

        [XmlAttribute("len")]
        public string HexLen
        {
            get
            {
                return len.ToString("x8");
            }
            set
            {
                len = uint.Parse(value, System.Globalization.NumberStyles.HexNumber);
            }
        }

        [XmlAttribute("path")]
        public string path = "";


    }

    public class DataBlock
    {
        public string MiscPath = "";
        public string ConfigFile = "";
        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public List<DataInfo> DataSet = new List<DataInfo>();
    }
}
