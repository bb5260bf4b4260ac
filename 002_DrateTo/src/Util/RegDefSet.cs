using System.Collections.Generic;
using System.Xml.Serialization;
using DrateTo.FunHwSetting;

namespace DrateTo.Util
{
    /// <summary>
    /// A chip's register default values, kept as XML (Profile/EJ899_RegisterDefault.xml).
    /// </summary>
    public class RegDefSet
    {
        [XmlAttribute] public ChipType ChipSel;

        public List<RegItem> RegList = new List<RegItem>();
    }
}
