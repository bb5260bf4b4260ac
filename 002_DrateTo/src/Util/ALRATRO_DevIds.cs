namespace DrateTo.Util
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class ALRATRO_DevIds
    {

        private System.Collections.Generic.List<ALRATRO_DevId> alraTro_DevIdField;

        private string noteField;

        [System.Xml.Serialization.XmlElementAttribute("ALRATRO_DevId")]
        public System.Collections.Generic.List<ALRATRO_DevId> ALRATRO_DevId
        {
            get
            {
                return this.alraTro_DevIdField;
            }
            set
            {
                this.alraTro_DevIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string note
        {
            get
            {
                return this.noteField;
            }
            set
            {
                this.noteField = value;
            }
        }
    }

}
