/*
 * Models a register configuration as a tree: ConfigSet holds ClassMain groups, each holds ClassSub
 * groups, each holds ItemR entries, and each ItemR lists RI register writes. The RI constructors
 * that take an address copy the RegUtil static defaults at the moment they run, so changing those
 * defaults only affects entries built afterwards.
 */
using DrateTo.Util;
using System.Collections.Generic;


namespace DrateTo.FunHwSetting
{
    public class RegUtil
    {
        /// <summary>
        /// Shared mutable defaults for every caller, read by the RI address constructors rather
        /// than stored per configuration.
        /// </summary>
        public static RegType regTypeDef =RegType.Addr4;
        public static byte i2cAddrDef = 0;
    }

    public class ConfigSet
    {
        public List<ClassMain> classMainSet = new List<ClassMain>();
    }

    public class ClassMain
    {
        public string Name = "";
        public List<ClassSub> classSubSet = new List<ClassSub>();

        public ClassMain() { }
        public ClassMain(string strName)
        {
            Name = strName;
        }
    }

    public class ClassSub
    {
        public string Name = "";
        public string Note = "";
        public List<ItemR> itemSet = new List<ItemR>();

        public ClassSub() { }
        public ClassSub(string strName, string strNote = "")
        {
            Name = strName;
            Note = strNote;
        }
    }

    public class ItemR
    {
        public string Name = "";
        public string UUID = "";
        public List<RI> riSet = new List<RI>();

        public ItemR() { }
        public ItemR(string strName, string strUUID)
        {
            Name = strName;
            UUID = strUUID;
        }
    }

    public class RI
    {
        public byte i2cAddr = 0;//内置i2c地址
        public uint addr = 0;
        public uint val = 0;
        /// <summary>
        /// bitH and bitL bound the bit field written when isUpdate is true; a single-bit update
        /// stores the same bit in both.
        /// </summary>
        public byte bitH = 0;
        public byte bitL = 0;
        public bool isUpdate = false;//是否局部更新
        public RegType regType = RegType.Addr4;//地址按4字节还是2字节
        public string Note = "";

        /// <summary>
        /// Keeps the field initializers rather than reading the RegUtil defaults.
        /// </summary>
        public RI() { }
        public RI(uint addr, uint val)
        {
            this.addr = addr;
            this.val = val;
            this.regType = RegUtil.regTypeDef;
            this.i2cAddr = RegUtil.i2cAddrDef;
        }
        /// <summary>
        /// Single-bit form: passing bit 3 gives bitH = bitL = 3 with isUpdate set.
        /// </summary>
        public RI(uint addr, byte bit, uint val)
        {
            this.addr = addr;
            this.val = val;
            this.bitH = bit;
            this.bitL = bit;
            this.isUpdate = true;
            this.regType = RegUtil.regTypeDef;
            this.i2cAddr = RegUtil.i2cAddrDef;
        }
        /// <summary>
        /// Range form marks a partial update and stores bitH and bitL exactly as given, without
        /// checking their order.
        /// </summary>
        public RI(uint addr, byte bitH, byte bitL, uint val)
        {
            this.addr = addr;
            this.val = val;
            this.bitH = bitH;
            this.bitL = bitL;
            this.isUpdate = true;
            this.regType = RegUtil.regTypeDef;
            this.i2cAddr = RegUtil.i2cAddrDef;
        }
    }
}
