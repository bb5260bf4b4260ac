/*
 * Computes the reflected CRC-32 of byte ranges, either in one static call or chunk by chunk
 * through an instance that carries the running value.
 */
namespace DrateTo.Util
{
	public class Crc32
	{
		static readonly uint[] table;

		static Crc32()
		{
			table = new uint[256];

			uint g = 0xedb88320;
			// Each table entry holds that byte's remainder after eight shift-and-XOR steps.
			for (uint i = 0; i < table.Length; i++)
			{
				uint c = i;
				for (uint  j = 8; j != 0; j--)
				{
					if ((c & 1) == 1)
						c = ((c >> 1) ^ g);
					else
						c >>= 1;
				}
				table[i] = c;
			}
		}

		uint checksum;

		public Crc32()
		{
			this.Clear();
		}

		public uint Checksum { get { return (checksum); } }

		public void Clear()
		{
			checksum = 0;
		}
		public void Accumulate(byte[] bytes, int offset, int count)
		{
			checksum = Accumulate(checksum, bytes, offset, count);
		}
		public static uint Compute(byte[] bytes, int offset, int count)
		{
			return (Accumulate(0, bytes, offset, count));
		}
		public static uint Accumulate(uint checksum, byte[] bytes, int offset, int count)
		{
			// Inverting on entry and exit lets a prior result be passed back in, so calls over two
			// consecutive chunks equal one call over both.
			uint crc = ~checksum;
			for (int i = offset; i < offset + count; i++)
			{
				crc = ((crc >> 8) ^ table[((crc & 0xFF) ^ bytes[i])]);
			}
			return (~crc);
		}
	}
}
