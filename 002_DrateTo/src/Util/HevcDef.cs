/*
 * Holds one HEVC constant, EXTENDED_SAR, with the byte value 255.
 */
namespace DrateTo.Util
{
    public class HevcDef
    {
        public const byte EXTENDED_SAR = 255;
    }
}
