using System.Collections.Generic;

namespace DrateTo.Util
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Emarker
    {

        private List<BinFileInfo> binFileInfosField;

        private int funTypeField;

        private bool logEnableField;

        private string logFileNameField;

        private string logCustomerIdField;

        private string logMachineIdField;

        private string logFactoryIdField;

        [System.Xml.Serialization.XmlArrayItemAttribute("BinFileInfo", IsNullable = false)]
        public List<BinFileInfo> BinFileInfos
        {
            get
            {
                return this.binFileInfosField;
            }
            set
            {
                this.binFileInfosField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FunType
        {
            get
            {
                return this.funTypeField;
            }
            set
            {
                this.funTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool LogEnable
        {
            get
            {
                return this.logEnableField;
            }
            set
            {
                this.logEnableField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LogFileName
        {
            get
            {
                return this.logFileNameField;
            }
            set
            {
                this.logFileNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LogCustomerId
        {
            get
            {
                return this.logCustomerIdField;
            }
            set
            {
                this.logCustomerIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LogMachineId
        {
            get
            {
                return this.logMachineIdField;
            }
            set
            {
                this.logMachineIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LogFactoryId
        {
            get
            {
                return this.logFactoryIdField;
            }
            set
            {
                this.logFactoryIdField = value;
            }
        }
    }

}
