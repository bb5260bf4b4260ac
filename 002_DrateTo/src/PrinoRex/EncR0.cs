/*
 * A plain mutable record of public fields: addr, msk, sht, val, valDefault, a name, a description
 * and three flags. Nothing here uses msk or sht; the class only stores them.
 */
using System;

namespace DrateTo.PrinoRex
{
    public class EncR0
    {
        public UInt32 addr;
        public UInt32 msk;
        public Int32 sht;
        public UInt32 val;
        public UInt32 valDefault;
        public string name = "";
        public string desc = "";
        public bool isRO = false;
        public bool isFix = false;
        public bool isFixAlg = false;

        public EncR0()
        {

        }

        /// <summary>
        /// Sets every field except val, isFix and isFixAlg, so val starts at 0 rather than at
        /// valDefault and both flags stay false.
        /// </summary>
        public EncR0(string name, uint addr, uint msk, int sht, uint valDefault, string desc, bool isRO)
        {
            this.name = name;
            this.desc = desc;
            this.addr = addr;
            this.msk = msk;
            this.sht = sht;
            this.isRO = isRO;
            this.valDefault = valDefault;
        }
    }
}
