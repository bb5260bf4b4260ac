namespace DrateTo.Util
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class IspSaturn
    {

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private byte[] saturn_I2C_AddrField;

        private byte[] eEPROM_I2C_AddrField;

        private int i2C_ClockField;

        private bool isMtpFlashField;

        private bool genImg_BeforeProgramField;

        private bool genImg_HwOnlyField;

        private int eEPROM_MemoryCapacityField;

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

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] Saturn_I2C_Addr
        {
            get
            {
                return this.saturn_I2C_AddrField;
            }
            set
            {
                this.saturn_I2C_AddrField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] EEPROM_I2C_Addr
        {
            get
            {
                return this.eEPROM_I2C_AddrField;
            }
            set
            {
                this.eEPROM_I2C_AddrField = value;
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
        public bool IsMtpFlash
        {
            get
            {
                return this.isMtpFlashField;
            }
            set
            {
                this.isMtpFlashField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GenImg_BeforeProgram
        {
            get
            {
                return this.genImg_BeforeProgramField;
            }
            set
            {
                this.genImg_BeforeProgramField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool GenImg_HwOnly
        {
            get
            {
                return this.genImg_HwOnlyField;
            }
            set
            {
                this.genImg_HwOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int EEPROM_MemoryCapacity
        {
            get
            {
                return this.eEPROM_MemoryCapacityField;
            }
            set
            {
                this.eEPROM_MemoryCapacityField = value;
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
