/*
 * Holds one NAL unit's offset, length, three-byte start-code flag, two unit-type fields and a bit
 * string, all set by callers.
 */
namespace DrateTo.Util
{
    public class NAL
    {
        public NAL_UNIT_Type nal_unit_type;
        public NAL_UNIT_Type_H264 nal_unit_type_264;
        public bool IsStartCode3B = false;
        public uint offset = 0;
        public uint length = 0;
        public string strBitData = "";

        public NAL(bool Is3, uint off, uint len)
        {
            IsStartCode3B = Is3;
            offset = off;
            length = len;
        }

    }
}
