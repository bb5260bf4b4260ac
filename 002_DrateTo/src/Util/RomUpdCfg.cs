namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RomUpdCfg
    {

        private System.Collections.Generic.List<RomUpdItem> romUpdItemField;

        private System.Collections.Generic.List<FilePaths> filePathsField;

        private int itemCntField;

        private IspType ispSelectField;

        private FlashType offline_FlashSelectField;

        [System.Xml.Serialization.XmlElementAttribute("RomUpdItem")]
        public System.Collections.Generic.List<RomUpdItem> RomUpdItem
        {
            get
            {
                return this.romUpdItemField;
            }
            set
            {
                this.romUpdItemField = value;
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
        public int ItemCnt
        {
            get
            {
                return this.itemCntField;
            }
            set
            {
                this.itemCntField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public IspType IspSelect
        {
            get
            {
                return this.ispSelectField;
            }
            set
            {
                this.ispSelectField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FlashType Offline_FlashSelect
        {
            get
            {
                return this.offline_FlashSelectField;
            }
            set
            {
                this.offline_FlashSelectField = value;
            }
        }
    }

}
