namespace DrateTo.Util
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class IspALRATRO
    {

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private bool proWiGenImgField;

        private ImageType imageSelectField;

        private int full_SizeField;

        private byte[] i2C_AddrField;

        private int i2C_ClockField;

        private ALRATRO_AccPath accPathField;

        private string accCfgField;

        private string mergeListField;

        private int sWD_SpeedField;

        private int sPI_ClockField;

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
        public bool ProWiGenImg
        {
            get
            {
                return this.proWiGenImgField;
            }
            set
            {
                this.proWiGenImgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ImageType ImageSelect
        {
            get
            {
                return this.imageSelectField;
            }
            set
            {
                this.imageSelectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Full_Size
        {
            get
            {
                return this.full_SizeField;
            }
            set
            {
                this.full_SizeField = value;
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
        public ALRATRO_AccPath AccPath
        {
            get
            {
                return this.accPathField;
            }
            set
            {
                this.accPathField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg
        {
            get
            {
                return this.accCfgField;
            }
            set
            {
                this.accCfgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MergeList
        {
            get
            {
                return this.mergeListField;
            }
            set
            {
                this.mergeListField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SWD_Speed
        {
            get
            {
                return this.sWD_SpeedField;
            }
            set
            {
                this.sWD_SpeedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SPI_Clock
        {
            get
            {
                return this.sPI_ClockField;
            }
            set
            {
                this.sPI_ClockField = value;
            }
        }
    }

}
