/*
 * Holds the command byte that DevCyneRo writes at the start of each request.
 */
using System;

namespace CyneRoAPI
{
    public class DevCmdItf
    {
        public byte Cmd = 0;
        public UInt16 Len = 0;
        public UInt16 RspLen = 0;
    }
}
