namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DevUtilCfg
    {

        private byte[] uSB_VIDField;

        private byte[] uSB_PIDField;

        private bool vID_CheckOnlyField;

        private string audioNameField;

        private bool enUSBField;

        private bool enHIDField;

        private bool enAudioField;

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] USB_VID
        {
            get
            {
                return this.uSB_VIDField;
            }
            set
            {
                this.uSB_VIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] USB_PID
        {
            get
            {
                return this.uSB_PIDField;
            }
            set
            {
                this.uSB_PIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool VID_CheckOnly
        {
            get
            {
                return this.vID_CheckOnlyField;
            }
            set
            {
                this.vID_CheckOnlyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AudioName
        {
            get
            {
                return this.audioNameField;
            }
            set
            {
                this.audioNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnUSB
        {
            get
            {
                return this.enUSBField;
            }
            set
            {
                this.enUSBField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnHID
        {
            get
            {
                return this.enHIDField;
            }
            set
            {
                this.enHIDField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnAudio
        {
            get
            {
                return this.enAudioField;
            }
            set
            {
                this.enAudioField = value;
            }
        }
    }

}
