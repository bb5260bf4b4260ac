using System;

namespace DrateTo.FunHwSetting
{
    /// <summary>
    /// One register: address and byte value (u32Value for 4-byte registers). The values are
    /// fields so that reads can fill them by ref.
    /// </summary>
    public class RegItem : ICloneable
    {
        public uint Addr;
        public byte Value;
        public uint u32Value;

        public RegItem()
        {
        }

        public RegItem(uint addr)
        {
            Addr = addr;
        }

        public RegItem(uint addr, byte value)
        {
            Addr = addr;
            Value = value;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
