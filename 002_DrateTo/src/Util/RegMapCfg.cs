namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RegMapCfg
    {

        private System.Collections.Generic.List<RegMap> regMapField;

        private int indexSelectField;

        private bool fillWidthField;

        private bool doubleHeightField;

        [System.Xml.Serialization.XmlElementAttribute("RegMap")]
        public System.Collections.Generic.List<RegMap> RegMap
        {
            get
            {
                return this.regMapField;
            }
            set
            {
                this.regMapField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int IndexSelect
        {
            get
            {
                return this.indexSelectField;
            }
            set
            {
                this.indexSelectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool FillWidth
        {
            get
            {
                return this.fillWidthField;
            }
            set
            {
                this.fillWidthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DoubleHeight
        {
            get
            {
                return this.doubleHeightField;
            }
            set
            {
                this.doubleHeightField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RegMap
    {

        private RegMap_AccPath regMap_AccPathField;

        private System.Collections.Generic.List<RegMap_CmdList> regMap_CmdListField;

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private string nameField;

        private ChipType chipField;

        private int accIntervalField;

        private int loopIntervalField;

        private bool logField;

        public RegMap_AccPath RegMap_AccPath
        {
            get
            {
                return this.regMap_AccPathField;
            }
            set
            {
                this.regMap_AccPathField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("RegMap_CmdList")]
        public System.Collections.Generic.List<RegMap_CmdList> RegMap_CmdList
        {
            get
            {
                return this.regMap_CmdListField;
            }
            set
            {
                this.regMap_CmdListField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("FilePaths")]
        public System.Collections.Generic.List<FilePaths> FilePaths
        {
            get
            {
                return this.filePathsField;
            }
            set
            {
                this.filePathsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChipType Chip
        {
            get
            {
                return this.chipField;
            }
            set
            {
                this.chipField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int AccInterval
        {
            get
            {
                return this.accIntervalField;
            }
            set
            {
                this.accIntervalField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int LoopInterval
        {
            get
            {
                return this.loopIntervalField;
            }
            set
            {
                this.loopIntervalField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Log
        {
            get
            {
                return this.logField;
            }
            set
            {
                this.logField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RegMap_AccPath
    {

        private object itemField;

        private byte[] slaveAddrField;

        private int clockField;

        private bool burstField;

        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EC0", typeof(RegAcc_EC0))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EC1", typeof(RegAcc_EC1))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EJ732_USB", typeof(RegAcc_EJ732_USB))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EJ732_USB_I2C", typeof(RegAcc_EJ732_USB_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EJ732_USB_I2C_INTERNAL", typeof(RegAcc_EJ732_USB_I2C_INTERNAL))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EJ899_USB", typeof(RegAcc_EJ899_USB))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_EJ899_USB_I2C", typeof(RegAcc_EJ899_USB_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_ALRATRO_USB", typeof(RegAcc_ALRATRO_USB))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_JLink", typeof(RegAcc_JLink))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo", typeof(RegAcc_CyneRo))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo_CC", typeof(RegAcc_CyneRo_CC))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo_I2C", typeof(RegAcc_CyneRo_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo_I2C_EJ732_I2C", typeof(RegAcc_CyneRo_I2C_EJ732_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL", typeof(RegAcc_CyneRo_I2C_EJ732_I2C_INTERNAL))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_CyneRo_I2C_EJ899_I2C", typeof(RegAcc_CyneRo_I2C_EJ899_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_PMIO0_EC_I2C", typeof(RegAcc_PMIO0_EC_I2C))]
        [System.Xml.Serialization.XmlElementAttribute("RegAcc_PMIO0_EC_I2C_EJ899_I2C", typeof(RegAcc_PMIO0_EC_I2C_EJ899_I2C))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] SlaveAddr
        {
            get
            {
                return this.slaveAddrField;
            }
            set
            {
                this.slaveAddrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Clock
        {
            get
            {
                return this.clockField;
            }
            set
            {
                this.clockField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Burst
        {
            get
            {
                return this.burstField;
            }
            set
            {
                this.burstField = value;
            }
        }
    }

}
