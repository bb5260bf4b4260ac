namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class FlashUtilityCfg
    {

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private bool fullField;

        private int partial_OffsetField;

        private int partial_SizeField;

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
        public bool Full
        {
            get
            {
                return this.fullField;
            }
            set
            {
                this.fullField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Partial_Offset
        {
            get
            {
                return this.partial_OffsetField;
            }
            set
            {
                this.partial_OffsetField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Partial_Size
        {
            get
            {
                return this.partial_SizeField;
            }
            set
            {
                this.partial_SizeField = value;
            }
        }
    }

}
