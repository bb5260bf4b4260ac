namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class HwCfg
    {

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private bool largeFontSizeField;

        private bool showTemplateField;

        private int funPanelHeightField;

        private HwCfgSearchType searchTypeField;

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
        public bool LargeFontSize
        {
            get
            {
                return this.largeFontSizeField;
            }
            set
            {
                this.largeFontSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ShowTemplate
        {
            get
            {
                return this.showTemplateField;
            }
            set
            {
                this.showTemplateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FunPanelHeight
        {
            get
            {
                return this.funPanelHeightField;
            }
            set
            {
                this.funPanelHeightField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public HwCfgSearchType SearchType
        {
            get
            {
                return this.searchTypeField;
            }
            set
            {
                this.searchTypeField = value;
            }
        }
    }

}
