namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class I2CUtilityCfg
    {

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private int funSelectField;

        private byte[] i2C_AddrField;

        private int i2C_ClockField;

        private string cmdListField;

        private EepromType eEPROM_TypeField;

        private int eEPROM_CapacityField;

        private int eEPROM_PageSizeField;

        private int eEPROM_WriteTimeField;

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
        public int FunSelect
        {
            get
            {
                return this.funSelectField;
            }
            set
            {
                this.funSelectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] I2C_Addr
        {
            get
            {
                return this.i2C_AddrField;
            }
            set
            {
                this.i2C_AddrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int I2C_Clock
        {
            get
            {
                return this.i2C_ClockField;
            }
            set
            {
                this.i2C_ClockField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CmdList
        {
            get
            {
                return this.cmdListField;
            }
            set
            {
                this.cmdListField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EepromType EEPROM_Type
        {
            get
            {
                return this.eEPROM_TypeField;
            }
            set
            {
                this.eEPROM_TypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EEPROM_Capacity
        {
            get
            {
                return this.eEPROM_CapacityField;
            }
            set
            {
                this.eEPROM_CapacityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EEPROM_PageSize
        {
            get
            {
                return this.eEPROM_PageSizeField;
            }
            set
            {
                this.eEPROM_PageSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EEPROM_WriteTime
        {
            get
            {
                return this.eEPROM_WriteTimeField;
            }
            set
            {
                this.eEPROM_WriteTimeField = value;
            }
        }
    }

}
