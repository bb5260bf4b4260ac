/*
 * Pairs an addr with a val; the constructor stores both without any checks.
 */
using System;

namespace DrateTo.PrinoRex
{
    public class EncR1
    {
        public UInt32 addr;
        public UInt32 val;

        public EncR1(UInt32 addr, UInt32 val)
        {
            this.addr = addr;
            this.val = val;
        }
    }
}
