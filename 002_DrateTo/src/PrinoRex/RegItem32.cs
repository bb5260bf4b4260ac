namespace DrateTo.PrinoRex
{
    /// <summary>
    /// One register write of a 32-bit address space: the value goes to Addr. Both are fields, so
    /// callers can update Value in place (regList[i].Value |= ...).
    /// </summary>
    public class RegItem32
    {
        public uint Addr;
        public uint Value;

        public RegItem32(uint addr, uint value)
        {
            Addr = addr;
            Value = value;
        }
    }
}
