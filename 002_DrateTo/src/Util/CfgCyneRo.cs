namespace DrateTo.Util
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CfgCyneRo : ConfigBase
    {
        private BasicConfig basicConfigField;

        private MsgViewCfg msgViewCfgField;

        private Quark quarkField;

        private System.Collections.Generic.List<FlashInfo> flashInfosField;

        private ALRATRO_DevIds alraTro_DevIdsField;

        private IspCfg ispCfgField;

        private RomUpdCfg romUpdCfgField;

        private HwCfg hwCfgField;

        private RegMapCfg regMapCfgField;

        private FlashUtilityCfg flashUtilityCfgField;

        private I2CUtilityCfg i2CUtilityCfgField;

        private DevUtilCfg devUtilCfgField;

        private Emarker emarkerField;

        /// <remarks/>
        public BasicConfig BasicConfig
        {
            get
            {
                return basicConfigField;
            }
            set
            {
                basicConfigField = value;
            }
        }

        /// <remarks/>
        public MsgViewCfg MsgViewCfg
        {
            get
            {
                return msgViewCfgField;
            }
            set
            {
                msgViewCfgField = value;
            }
        }

        /// <remarks/>
        public Quark Quark
        {
            get
            {
                return quarkField;
            }
            set
            {
                quarkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FlashInfo", IsNullable = false)]
        public System.Collections.Generic.List<FlashInfo> FlashInfos
        {
            get
            {
                return flashInfosField;
            }
            set
            {
                flashInfosField = value;
            }
        }

        /// <remarks/>
        public ALRATRO_DevIds ALRATRO_DevIds
        {
            get
            {
                return alraTro_DevIdsField;
            }
            set
            {
                alraTro_DevIdsField = value;
            }
        }

        /// <remarks/>
        public IspCfg IspCfg
        {
            get
            {
                return ispCfgField;
            }
            set
            {
                ispCfgField = value;
            }
        }

        /// <remarks/>
        public RomUpdCfg RomUpdCfg
        {
            get
            {
                return romUpdCfgField;
            }
            set
            {
                romUpdCfgField = value;
            }
        }

        /// <remarks/>
        public HwCfg HwCfg
        {
            get
            {
                return hwCfgField;
            }
            set
            {
                hwCfgField = value;
            }
        }

        /// <remarks/>
        public RegMapCfg RegMapCfg
        {
            get
            {
                return regMapCfgField;
            }
            set
            {
                regMapCfgField = value;
            }
        }

        /// <remarks/>
        public FlashUtilityCfg FlashUtilityCfg
        {
            get
            {
                return flashUtilityCfgField;
            }
            set
            {
                flashUtilityCfgField = value;
            }
        }

        /// <remarks/>
        public I2CUtilityCfg I2CUtilityCfg
        {
            get
            {
                return i2CUtilityCfgField;
            }
            set
            {
                i2CUtilityCfgField = value;
            }
        }

        /// <remarks/>
        public DevUtilCfg DevUtilCfg
        {
            get
            {
                return devUtilCfgField;
            }
            set
            {
                devUtilCfgField = value;
            }
        }

        /// <remarks/>
        public Emarker Emarker
        {
            get
            {
                return emarkerField;
            }
            set
            {
                emarkerField = value;
            }
        }

        public static string strConfigFileName = "CfgCyneRo.xml";

        public static new CfgCyneRo Load()
        {
            return (CfgCyneRo)ConfigBase.Load(strConfigFileName, typeof(CfgCyneRo));
        }

        public new void Save()
        {
            Save(strConfigFileName);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class BasicConfig
    {
        private int formWidthField;

        private int formHeightField;

        private BasicConfigWindowState windowStateField;

        private string defaultFunctionField;

        private string disableFunField;

        private string disableToolField;

        private bool hideMenuStripField;

        private bool borderFixedField;

        private bool singletonField;

        private bool hexConverterField;

        private bool removePortIODriverField;

        private BasicConfigDefaultDir defaultDirField;

        private string defaultDir_UserDefField;

        private string utilitySelectField;

        private RegType regTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FormWidth
        {
            get
            {
                return formWidthField;
            }
            set
            {
                formWidthField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FormHeight
        {
            get
            {
                return formHeightField;
            }
            set
            {
                formHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BasicConfigWindowState WindowState
        {
            get
            {
                return windowStateField;
            }
            set
            {
                windowStateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultFunction
        {
            get
            {
                return defaultFunctionField;
            }
            set
            {
                defaultFunctionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisableFun
        {
            get
            {
                return disableFunField;
            }
            set
            {
                disableFunField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DisableTool
        {
            get
            {
                return disableToolField;
            }
            set
            {
                disableToolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HideMenuStrip
        {
            get
            {
                return hideMenuStripField;
            }
            set
            {
                hideMenuStripField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool BorderFixed
        {
            get
            {
                return borderFixedField;
            }
            set
            {
                borderFixedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Singleton
        {
            get
            {
                return singletonField;
            }
            set
            {
                singletonField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool HexConverter
        {
            get
            {
                return hexConverterField;
            }
            set
            {
                hexConverterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool RemovePortIODriver
        {
            get
            {
                return removePortIODriverField;
            }
            set
            {
                removePortIODriverField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BasicConfigDefaultDir DefaultDir
        {
            get
            {
                return defaultDirField;
            }
            set
            {
                defaultDirField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DefaultDir_UserDef
        {
            get
            {
                return defaultDir_UserDefField;
            }
            set
            {
                defaultDir_UserDefField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UtilitySelect
        {
            get
            {
                return utilitySelectField;
            }
            set
            {
                utilitySelectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RegType RegType
        {
            get
            {
                return regTypeField;
            }
            set
            {
                regTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MsgViewCfg
    {
        private bool expandField;

        private int regionHeightField;

        private bool wordWrapField;

        private bool autoScrollField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Expand
        {
            get
            {
                return expandField;
            }
            set
            {
                expandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int RegionHeight
        {
            get
            {
                return regionHeightField;
            }
            set
            {
                regionHeightField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WordWrap
        {
            get
            {
                return wordWrapField;
            }
            set
            {
                wordWrapField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool AutoScroll
        {
            get
            {
                return autoScrollField;
            }
            set
            {
                autoScrollField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Quark
    {
        private int osDetectUsbTimeoutField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int OsDetectUsbTimeout
        {
            get
            {
                return osDetectUsbTimeoutField;
            }
            set
            {
                osDetectUsbTimeoutField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class IspCfg
    {
        private IspEJ732 ispEJ732Field;

        private IspEJ899 ispEJ899Field;

        private IspALRATRO ispNORBETIX3Field;

        private IspSaturn ispSaturnField;

        private ChipType chipSelectField;

        /// <remarks/>
        public IspEJ732 IspEJ732
        {
            get
            {
                return ispEJ732Field;
            }
            set
            {
                ispEJ732Field = value;
            }
        }

        /// <remarks/>
        public IspEJ899 IspEJ899
        {
            get
            {
                return ispEJ899Field;
            }
            set
            {
                ispEJ899Field = value;
            }
        }

        /// <remarks/>
        public IspALRATRO IspALRATRO
        {
            get
            {
                return ispNORBETIX3Field;
            }
            set
            {
                ispNORBETIX3Field = value;
            }
        }

        /// <remarks/>
        public IspSaturn IspSaturn
        {
            get
            {
                return ispSaturnField;
            }
            set
            {
                ispSaturnField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ChipType ChipSelect
        {
            get
            {
                return chipSelectField;
            }
            set
            {
                chipSelectField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class IspEJ732
    {
        private System.Collections.Generic.List<FilePaths> filePathsField;

        private EJ732_ImageType imageSelectField;

        private EJ732_AccPath accPathField;

        private byte[] i2C0_AddrField;

        private int i2C0_ClockField;

        private byte[] i2C1_AddrField;

        private int i2C1_ClockField;

        private string accCfg0Field;

        private string accCfg1Field;

        private bool forceDisC_CCField;

        private bool forceDisC_VCONNField;

        private bool disableChipResetField;

        private bool enableBackupField;

        private bool devicePathField;

        private bool dualPortField;

        private bool sOP2Field;

        private bool woEncFWField;

        private bool g2Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FilePaths")]
        public System.Collections.Generic.List<FilePaths> FilePaths
        {
            get
            {
                return filePathsField;
            }
            set
            {
                filePathsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EJ732_ImageType ImageSelect
        {
            get
            {
                return imageSelectField;
            }
            set
            {
                imageSelectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EJ732_AccPath AccPath
        {
            get
            {
                return accPathField;
            }
            set
            {
                accPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] I2C0_Addr
        {
            get
            {
                return i2C0_AddrField;
            }
            set
            {
                i2C0_AddrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int I2C0_Clock
        {
            get
            {
                return i2C0_ClockField;
            }
            set
            {
                i2C0_ClockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "hexBinary")]
        public byte[] I2C1_Addr
        {
            get
            {
                return i2C1_AddrField;
            }
            set
            {
                i2C1_AddrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int I2C1_Clock
        {
            get
            {
                return i2C1_ClockField;
            }
            set
            {
                i2C1_ClockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg0
        {
            get
            {
                return accCfg0Field;
            }
            set
            {
                accCfg0Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg1
        {
            get
            {
                return accCfg1Field;
            }
            set
            {
                accCfg1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceDisC_CC
        {
            get
            {
                return forceDisC_CCField;
            }
            set
            {
                forceDisC_CCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceDisC_VCONN
        {
            get
            {
                return forceDisC_VCONNField;
            }
            set
            {
                forceDisC_VCONNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DisableChipReset
        {
            get
            {
                return disableChipResetField;
            }
            set
            {
                disableChipResetField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnableBackup
        {
            get
            {
                return enableBackupField;
            }
            set
            {
                enableBackupField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DevicePath
        {
            get
            {
                return devicePathField;
            }
            set
            {
                devicePathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DualPort
        {
            get
            {
                return dualPortField;
            }
            set
            {
                dualPortField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SOP2
        {
            get
            {
                return sOP2Field;
            }
            set
            {
                sOP2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool WoEncFW
        {
            get
            {
                return woEncFWField;
            }
            set
            {
                woEncFWField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool G2
        {
            get
            {
                return g2Field;
            }
            set
            {
                g2Field = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class IspEJ899
    {
        private System.Collections.Generic.List<FilePaths> filePathsField;

        private FlashType flashSelectField;

        private int spiSizeField;

        private EJ899_I2cAddr i2C0_AddrField;

        private EJ899_I2cAddr i2C1_AddrField;

        private EJ899_AccPath accPathField;

        private bool enableWdtField;

        private bool proWiGenImgField;

        private string accCfg0Field;

        private string accCfg1Field;

        private string accCfg2Field;

        private int i2C_ClockField;

        private bool forceDisCField;

        private bool forceDisC_CCField;

        private bool forceDisC_VCONNField;

        private bool disableChipResetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FilePaths")]
        public System.Collections.Generic.List<FilePaths> FilePaths
        {
            get
            {
                return filePathsField;
            }
            set
            {
                filePathsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public FlashType FlashSelect
        {
            get
            {
                return flashSelectField;
            }
            set
            {
                flashSelectField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int SpiSize
        {
            get
            {
                return spiSizeField;
            }
            set
            {
                spiSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EJ899_I2cAddr I2C0_Addr
        {
            get
            {
                return i2C0_AddrField;
            }
            set
            {
                i2C0_AddrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EJ899_I2cAddr I2C1_Addr
        {
            get
            {
                return i2C1_AddrField;
            }
            set
            {
                i2C1_AddrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public EJ899_AccPath AccPath
        {
            get
            {
                return accPathField;
            }
            set
            {
                accPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnableWdt
        {
            get
            {
                return enableWdtField;
            }
            set
            {
                enableWdtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ProWiGenImg
        {
            get
            {
                return proWiGenImgField;
            }
            set
            {
                proWiGenImgField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg0
        {
            get
            {
                return accCfg0Field;
            }
            set
            {
                accCfg0Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg1
        {
            get
            {
                return accCfg1Field;
            }
            set
            {
                accCfg1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccCfg2
        {
            get
            {
                return accCfg2Field;
            }
            set
            {
                accCfg2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int I2C_Clock
        {
            get
            {
                return i2C_ClockField;
            }
            set
            {
                i2C_ClockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceDisC
        {
            get
            {
                return forceDisCField;
            }
            set
            {
                forceDisCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceDisC_CC
        {
            get
            {
                return forceDisC_CCField;
            }
            set
            {
                forceDisC_CCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceDisC_VCONN
        {
            get
            {
                return forceDisC_VCONNField;
            }
            set
            {
                forceDisC_VCONNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool DisableChipReset
        {
            get
            {
                return disableChipResetField;
            }
            set
            {
                disableChipResetField = value;
            }
        }
    }
}
