using System;

namespace DrateTo.FunRedriver
{
    /// <summary>
    /// Settings of a JYS13004 redriver: the same registers B0..B7 as the JYS13002's panel.
    /// </summary>
    public class UC_RDR_JYS13004 : UC_RDR_JYS13002
    {
        public UC_RDR_JYS13004() : base(Redriver_Sel.JYS13004, typeof(CFG_JYS13004))
        {
        }
    }
}
