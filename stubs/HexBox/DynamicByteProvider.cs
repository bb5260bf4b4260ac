// Stand-in for Be.Windows.Forms IByteProvider and DynamicByteProvider (Be.HexBox): the bytes a HexBox
// shows and edits, held in a list. Only what FunUtility/I2C_Utility and the HexBox stand-in use.
using System.Collections.Generic;

namespace Be.Windows.Forms
{
    /// <summary>
    /// The bytes behind a HexBox.
    /// </summary>
    public interface IByteProvider
    {
        long Length { get; }
        byte ReadByte(long index);
        void WriteByte(long index, byte value);
        void InsertBytes(long index, byte[] bs);
        void DeleteBytes(long index, long length);
    }

    /// <summary>
    /// Bytes in a growable list. Callers may change Bytes directly and then refresh the box.
    /// </summary>
    public class DynamicByteProvider : IByteProvider
    {
        public DynamicByteProvider(byte[] data)
        {
            Bytes = new List<byte>(data);
        }

        public List<byte> Bytes { get; }

        public long Length
        {
            get { return Bytes.Count; }
        }

        public byte ReadByte(long index)
        {
            return Bytes[(int)index];
        }

        public void WriteByte(long index, byte value)
        {
            Bytes[(int)index] = value;
        }

        public void InsertBytes(long index, byte[] bs)
        {
            Bytes.InsertRange((int)index, bs);
        }

        public void DeleteBytes(long index, long length)
        {
            Bytes.RemoveRange((int)index, (int)length);
        }
    }
}
