/*
 * Loads and saves the capture settings as XML. AvCapUtil holds one shared AvCapConfig, which it
 * reads from an XML file in the profile directory the first time Cfg is read and writes back with
 * Save. AvCapConfig groups the nested setting classes that XmlSerializer maps to child elements:
 * basic OSD layout, OSD and PIP colour settings, PIP and OSD overlay parameters, frame sizes and
 * demo flags. OsdInfo fields are stored as XML attributes. All callers share the same static
 * object, so a change made through Cfg is seen everywhere but only reaches the file after Save.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using log4net;
using DrateTo.Util;

namespace DrateTo.PrinoRex
{
    public class AvCapUtil
    {
        #region Field
        private static readonly ILog  log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Both Load and Save use this path. It is built from the profile directory when the class
        /// is first used.
        /// </summary>
        private static string strConfigFile = CaUtil.ProfileDirectory + "ALRATRO_AvCapture.xml";
        /// <summary>
        /// Stays null until Cfg triggers Load, and stays null if that load fails.
        /// </summary>
        private static AvCapConfig avcCfg = null;
        public  static string Path_OSD = CaUtil.TmpDirectory + @"osd\";    //원본 이미지 파일      
        #endregion
        #region construction
        #endregion

        #region GetSet
        /// <summary>
        /// Loads lazily on first read. If deserialization fails, Load only logs the error, so this
        /// returns null and the next read tries loading again.
        /// </summary>
        public static AvCapConfig Cfg
        {
            get
            {
                if (avcCfg == null) { Load(); }
                return avcCfg;
            }
        }
        #endregion

        #region public Method
        /// <summary>
        /// Replaces avcCfg with the file's content. A missing or malformed file throws inside the
        /// try, is logged, and leaves avcCfg unchanged.
        /// </summary>
        private static void Load()
        {
            try
            {
                using (XmlReader reader = XmlReader.Create(strConfigFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(AvCapConfig));
                    avcCfg = (AvCapConfig)serializer.Deserialize(reader);
                    reader.Close();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }

        /// <summary>
        /// Overwrites the same file with indented UTF-16 XML (Encoding.Unicode). It serializes
        /// avcCfg.GetType(), so Cfg must have loaded first.
        /// </summary>
        public static void Save()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding    = Encoding.Unicode;
                settings.Indent      = true;
                settings.IndentChars = "  ";

                using (XmlWriter writer = XmlWriter.Create(strConfigFile, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(avcCfg.GetType());
                    serializer.Serialize(writer, avcCfg);
                    writer.Close();
                }
            }
            catch (Exception ex) { log.Error(ex); }
        }
        #endregion
    }

    #region class
    /// <summary>
    /// Root of the XML document. DescPath and the numeric fields have defaults, while BasicCfg,
    /// OsdCfg, PipCfg and PIP stay null unless the file contains them.
    /// </summary>
    public class AvCapConfig
    {
        public BasicSetting    BasicCfg;

        public OsdSetting      OsdCfg;
        public OsdSetting      PipCfg;
        public PipConfig       PIP;

        public List<string> DescPath = new List<string>();  //파일경로제목
        /// <summary>
        /// AvCaptureEngine reads this on every loop pass. When true, it polls the format registers,
        /// uploads PIP/OSD images and applies option changes.
        /// </summary>
        public bool DemoMode = true;
        /// <summary>
        /// Milliseconds the engine thread sleeps after each loop pass; 0 means no sleep.
        /// </summary>
        public int Delay = 0;

        /// <summary>
        /// AvCaptureEngine.Config_Init overwrites frameWidth and frameHeight from device registers.
        /// Common_Init then packs them into a register as (height &lt;&lt; 16) + width.
        /// </summary>
        public int frameWidth   = 0;
        public int frameHeight  = 0;
        public int frameWidthTX = 0;
        public int frameHeightTX= 0;
    }
    
    public class BasicSetting
    {
        public int OsdPosX   = 0;
        public int OsdPosY   = 0;
        public int OsdWidth  = 0;
        public int OsdHeight = 0;
        public List<OsdInfo> OsdSet = new List<OsdInfo>();
    }

    /// <summary>
    /// Each field is serialized as an attribute of one element in BasicSetting.OsdSet.
    /// </summary>
    public class OsdInfo
    {
        [XmlAttribute]
        public int SN;
        [XmlAttribute]
        public int PositionX;
        [XmlAttribute]
        public int PositionY;
        [XmlAttribute]
        public int FontSize;
    }

    public class OsdSetting
    {       
        public ALRATRO_OSD_ColorDepth     ColorDepth   = ALRATRO_OSD_ColorDepth.RX0;
        public ALRATRO_OSD                FormatSelect = ALRATRO_OSD.YUV444;
        
        public uint  Alpha                  = 0;
        public uint  AlphaBackground        = 0;

        public bool  ChromaKeyEn            = false;
        public byte  ChromaKeyMinY          = 0; 
        public byte  ChromaKeyMinU          = 0; 
        public byte  ChromaKeyMinV          = 0; 
        public byte  ChromaKeyMaxY          = 0; 
        public byte  ChromaKeyMaxU          = 0; 
        public byte  ChromaKeyMaxV          = 0;

        public bool  ForgroundEn            = false;
        public byte  ForgroundY             = 0; 
        public byte  ForgroundU             = 0; 
        public byte  ForgroundV             = 0; 

        public bool  BackgroundEn           = false;
        public byte  BackgroundY            = 0; 
        public byte  BackgroundU            = 0; 
        public byte  BackgroundV            = 0; 
    }

    /// <summary>
    /// Read by AvCaptureEngine for PIP size, position and alpha, for OSD position, alpha and colour
    /// keys, and for OSD_mode, which turns on the yuy2 register settings.
    /// </summary>
    public class PipConfig
    {
        public ALRATRO_format OSD_mode;       //yuy2, yuv444

        /// <summary>
        /// Config_Init tests bit 0x20000000 of this value to choose which offset it writes.
        /// </summary>
        public uint PIP_addrStart   = 0;
        public uint PIP_addrEnd     = 0;
        public int  PIP_width       = 0;
        public int PIP_height       = 0;
        public int PIP_posX         = 0;
        public int PIP_posY         = 0;
        /// <summary>
        /// PIP_ConfigChange shifts this left by 16 and writes it under mask 0xF0000.
        /// </summary>
        public int PIP_alpha        = 0;


        public uint OSD_addrStart   = 0;
        public uint OSD_addrEnd     = 0;
        public int OSD_size         = 0;
        public int OSD_posX         = 0;
        public int OSD_posY         = 0;
        public int OSD_alpha        = 0;
        public int OSD_alphaBackground = 0;

        public string OSD_strFont       = "";
        public string OSD_strImageBackground = ""; 

        public bool OSD_IsEnChromaKey   = false;
        public byte OSD_ChromaKeyMinY   = 0;
        public byte OSD_ChromaKeyMinU   = 0;
        public byte OSD_ChromaKeyMinV   = 0;
        public byte OSD_ChromaKeyMaxY   = 0;
        public byte OSD_ChromaKeyMaxU   = 0;
        public byte OSD_ChromaKeyMaxV   = 0;

        public bool OSD_IsEnForground = false;
        public byte OSD_ForgroundY    = 0;
        public byte OSD_ForgroundU    = 0;
        public byte OSD_ForgroundV    = 0;

        public bool OSD_IsEnBackground = false;
        public byte OSD_BackgroundY = 0;
        public byte OSD_BackgroundU = 0;
        public byte OSD_BackgroundV = 0;
    }
    #endregion
}
