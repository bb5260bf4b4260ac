/*
 * Records one tag found in JPEG data: its marker, tag byte, offset and length, plus a byte payload
 * that the constructor leaves null.
 */
namespace DrateTo.Util
{
    public class JpegTag
    {
        public JpegMarker marker;
        public byte tag;
        public uint offset = 0;
        public uint length = 0;
        public byte[] bData = null;

        public JpegTag(JpegMarker m, byte tag, uint off, uint len)
        {
            this.tag = tag;
            this.marker = m;
            this.offset = off;
            this.length = len;
        }
    }
}
