/*
 * Plain data types for hardware-setting profiles: a register range given by start and end, one
 * given by start and length, and an XML-serializable profile holding a chip selection, a
 * description and a list of zones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using log4net;
using DrateTo.Util;

namespace DrateTo.FunHwSetting
{
    public class RegCategory
    {
        public UInt32 nStart = 0x00;
        public UInt32 nEnd = 0x00;
        public string Name = "";

        public RegCategory(UInt32 s, UInt32 e, string name)
        {
            nStart = s;
            nEnd = e;
            Name = name;
        }
    }

    /// <summary>
    /// nLen counts bytes from nStart, unlike RegCategory, which stores an end address.
    /// </summary>
    public class RegCategoryA
    {
        public UInt32 nStart = 0x00;
        public UInt32 nLen = 0x00;
        public string Name = "";

        public RegCategoryA(UInt32 st, UInt32 si, string name)
        {
            nStart = st;
            nLen = si;
            Name = name;
        }
    }

    public class HwSettingProfile
    {
        /// <summary>
        /// Serialized as an XML attribute, as is Desc, while ZoneSet is serialized as child
        /// elements.
        /// </summary>
        [XmlAttribute] public ChipType ChipSel;

        /// <summary>
        /// Sets the chip to EJ899.myChip and appends three zones: index 0 Normal, 1 PreLoad and 2
        /// PostLoad. It does not clear ZoneSet, so a second call leaves six entries, and the three
        /// added last keep their default ZoneSel.
        /// </summary>
        public void Initial()
        {
            ChipSel = EJ899.myChip;
            ZoneSet.Add(new ProfileZone());
            ZoneSet.Add(new ProfileZone());
            ZoneSet.Add(new ProfileZone());
            ZoneSet[0].ZoneSel = ZoneType.Normal;
            ZoneSet[1].ZoneSel = ZoneType.PreLoad;
            ZoneSet[2].ZoneSel = ZoneType.PostLoad;
        }

        [XmlAttribute] public string Desc = "";

        public List<ProfileZone> ZoneSet = new List<ProfileZone>();
    }
}
