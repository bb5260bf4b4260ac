/*
 * Bit-mask helpers: byte constants _0 to _7 each have one bit set, B32 sets one bit of a uint and
 * B32_SE sets an inclusive run of bits.
 */
using System;

namespace DrateTo.Util
{
    public class BIT
    {
        public const Byte _0 = 0x01;
        public const Byte _1 = 0x02;
        public const Byte _2 = 0x04;
        public const Byte _3 = 0x08;
        public const Byte _4 = 0x10;
        public const Byte _5 = 0x20;
        public const Byte _6 = 0x40;
        public const Byte _7 = 0x80;

        public static UInt32 B32(Int32 pos)
        {
            return ((UInt32)1 << pos);
        }

        /// <summary>
        /// Clears bits below start, then bits above end: start 4, end 7 gives 0xF0.
        /// </summary>
        public static UInt32 B32_SE(int start, int end)
        {
            return ((uint)(0xffffffff) >> start << start << (31 - end)) >> (31 - end);
        }
    }
}
