namespace DrateTo.Util
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RomUpdItem
    {

        private string strCfg1Field;

        private string strCfg2Field;

        private string strCfg3Field;

        private string strCfg4Field;

        private string strCfg5Field;

        private string strCfg6Field;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg1
        {
            get
            {
                return this.strCfg1Field;
            }
            set
            {
                this.strCfg1Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg2
        {
            get
            {
                return this.strCfg2Field;
            }
            set
            {
                this.strCfg2Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg3
        {
            get
            {
                return this.strCfg3Field;
            }
            set
            {
                this.strCfg3Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg4
        {
            get
            {
                return this.strCfg4Field;
            }
            set
            {
                this.strCfg4Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg5
        {
            get
            {
                return this.strCfg5Field;
            }
            set
            {
                this.strCfg5Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string StrCfg6
        {
            get
            {
                return this.strCfg6Field;
            }
            set
            {
                this.strCfg6Field = value;
            }
        }
    }

}
