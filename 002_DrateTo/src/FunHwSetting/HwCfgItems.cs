using System.Collections.Generic;

namespace DrateTo.FunHwSetting
{
    /// <summary>
    /// One setting of a HW-setting function: bits BIT_S..BIT_E (BIT_S the higher, 7..0 = the whole
    /// byte) of register Addr take Value, shifted to BIT_E. Seq is its row in the register table.
    /// </summary>
    public class HwCfgReg
    {
        public int Seq;
        public string Name = "";
        public uint Addr;
        public int BIT_S = 7;
        public int BIT_E;
        public byte Value;
        public string Desc = "";

        public HwCfgReg Clone()
        {
            return (HwCfgReg)MemberwiseClone();
        }
    }

    /// <summary>
    /// A named group of register settings; BrgUp is the zone it is brought up in.
    /// </summary>
    public class HwCfgFun
    {
        public string Uuid = "";
        public BringUp BrgUp = BringUp.None;
        public string Name = "";
        public string Desc = "";
        public List<HwCfgReg> RegList = new List<HwCfgReg>();
    }

    /// <summary>
    /// The functions of one zone of a HW-setting profile, in the order they are applied.
    /// </summary>
    public class ProfileZone
    {
        public ZoneType ZoneSel;
        public List<HwCfgFun> FunList = new List<HwCfgFun>();
    }
}
