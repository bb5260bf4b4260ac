/*
 * Two plain parameter holders for device commands: one with 32-bit address and length fields, one
 * with 16-bit fields plus buffers sized from DevCyneRo.HidBufferSize.
 */
namespace DrateTo.Hardware
{
    public class R32_DevCmdItf
    {
        public byte Cmd = 0;
        public uint R32_Addr = 0;
        public uint R32_Len = 0;
        public uint R32_RspLen = 0;
    }
    public class DevCmdItf
    {
        public byte Cmd = 0;
        public ushort Len = 0;
        public ushort RspLen = 0;
        /// <summary>
        /// Holds HidBufferSize / 2 addresses, using integer division.
        /// </summary>
        public ushort[] MultiRead_Addr = new ushort[DevCyneRo.HidBufferSize / 2];
        /// <summary>
        /// Holds HidBufferSize / 3 entries, using integer division.
        /// </summary>
        public DrateTo.FunIsp.RegInfo[] MultiWrite_RegSet = new DrateTo.FunIsp.RegInfo[DevCyneRo.HidBufferSize / 3];
        public ushort BurstRead_Addr = 0;
        public ushort BurstWrite_Addr = 0;
        public ushort BurstWrite_Delay = 0;
        public byte[] BurstWrite_Data = new byte[DevCyneRo.HidBufferSize];
        public byte RegOp_Type = 0;

        public DevCmdItf()
        {
            for (int i = 0; i < MultiWrite_RegSet.Length; i++)
            {
                // Every slot is filled here, so no element of MultiWrite_RegSet starts out null.
                MultiWrite_RegSet[i] = new DrateTo.FunIsp.RegInfo();
            }
        }
    }
    
}
