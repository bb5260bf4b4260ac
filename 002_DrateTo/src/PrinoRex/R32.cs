/*
 * Describes 32-bit register writes as an address, a bit mask and a value; the constructors differ
 * only in how the mask and value are formed.
 */
namespace DrateTo.PrinoRex
{
 
    public class R32
    {
        public uint addr, mask, value;

        public R32(uint addr, uint value)
        {
            this.addr = addr;
            // With no mask given, every bit is covered.
            mask = uint.MaxValue;
            this.value = value;
        }

        public R32(uint addr, uint mask, uint value)
        {
            this.addr = addr;
            this.mask = mask;
            this.value = value;
        }

        public R32(uint addr, uint mask, uint sht, uint value)
        {
            this.addr = addr;
            this.mask = mask;
            // Shifts the value into field position, so value 3 with sht 4 becomes 0x30; the mask
            // is stored as given, unshifted.
            this.value = value << (byte)sht;
        }

        public R32(uint addr, uint mask, bool isSet)
        {
            this.addr = addr;
            this.mask = mask;
            // isSet either sets every masked bit to one or clears the value to zero.
            if (isSet)
                value = mask;
            else
                value = 0;
        }
    }

 
    public class R32_1
    {
        /// <summary>
        /// Unlike R32, keeps the shift as its own field and stores val unshifted.
        /// </summary>
        public uint addr, msk, sht, val;

        public R32_1(uint addr, uint msk, uint sht, uint val)
        {
            this.addr = addr;
            this.msk = msk;
            this.sht = sht;
            this.val = val;
        }
        public R32_1(uint addr, uint msk, bool isSet)
        {

        }

    }
}
