/*
 * Cuts a payload into consecutive 4-byte measurement objects, storing each as a uint, its raw
 * bytes and its reversed bytes, with matching indexes across all three lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace DrateTo.FunUtility
{
    public class PdDataObjects
    {
        public int ObjCnt = 0;// 收到的测量对象的数量
        public List<uint> valueList = new List<uint>();
        public List<byte[]> bytesList = new List<byte[]>();// 包含字节
        public List<byte[]> bytesList_Rev = new List<byte[]>();// 逆序顺序
        public PdDataObjects(byte[] payload)
        {
            valueList.Clear();
            bytesList.Clear();
            bytesList_Rev.Clear();
            // The payload length must be a multiple of 4 so that index i + 3 stays in range.
            for (int i = 0; i < payload.Length; i += 4)
            {
                ObjCnt++;
                // Reads in machine byte order: on little-endian, bytes 01 00 00 00 give 1.
                valueList.Add(BitConverter.ToUInt32(payload, i));
                bytesList.Add(new byte[4] { payload[i], payload[i + 1], payload[i + 2], payload[i + 3] });
                bytesList_Rev.Add(new byte[4] { payload[i + 3], payload[i + 2], payload[i + 1], payload[i + 0] });
            }
        }
    }
}
