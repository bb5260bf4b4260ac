/*
 * Pairs a 16-bit register address with one data byte; the empty constructor leaves both zero.
 */
namespace DrateTo.FunIsp
{
    public class RegInfo
    {
        public ushort Addr;
        public byte Data;

        public RegInfo()
        {
        }

        public RegInfo(ushort addr, byte data)
        {
            Addr = addr;
            Data = data;
        }
    }

}
