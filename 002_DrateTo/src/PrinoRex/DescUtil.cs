using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DrateTo.PrinoRex
{
    public class DescUtil
    {
        public const string File_Extension_String = ".cfg_string";
        public const string File_Extension_UVC = ".cfg_uvc";
        public const string File_Extension_UAC = ".cfg_uac";

        public static string strDescPath;
        public static string strDescFile = "";

        public static UsbDescList descList;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static void SetDescPath(string strPath)
        {
            try
            {
                // Only trailing whitespace is trimmed. A missing path makes GetAttributes throw;
                // that is logged and strDescPath keeps its old value.
                strPath = strPath.TrimEnd();
                System.IO.FileAttributes attr = System.IO.File.GetAttributes(strPath);
                //detect whether its a directory or file
                if ((attr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                {
                    // Makes sure strDescPath always ends with a separator, because the load and
                    // save methods join it to a file name by plain concatenation.
                    if (strPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                        strDescPath = strPath;
                    else
                        strDescPath = strPath + System.IO.Path.DirectorySeparatorChar.ToString();
                }
                else
                {
                    // For a file path, the folder that holds the file is used.
                    strDescPath = System.IO.Path.GetDirectoryName(strPath) + System.IO.Path.DirectorySeparatorChar.ToString();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }


        /// <summary>
        /// Returns null if the file is missing or cannot be read; the error is only logged.
        /// </summary>
        public static object CFG_LoadConfig(Type type, string strFileName)
        {
            object obj = null;

            try
            {
                // strDescPath must already be set by SetDescPath. If it is null, this gives just
                // the file name, which is then resolved against the current directory.
                strFileName = strDescPath + strFileName;

                /* need using System.Xml; */
                // Create an XmlReader
                using (XmlReader reader = XmlReader.Create(strFileName))
                {
                    // Create an instance of the XmlSerializer specifying type and namespace.
                    XmlSerializer serializer = new XmlSerializer(type);

                    // Use the Deserialize method to restore the object's state with
                    // data from the XML document.
                    obj = serializer.Deserialize(reader);

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

            return obj;

        }

        public static void CFG_SaveConfig(object obj, string strFileName)
        {
            try
            {
                strFileName = strDescPath + strFileName;

                /* need using System.Xml; */
                // Create the Settings for writing to the file.
                XmlWriterSettings settings = new XmlWriterSettings();
                // Writes UTF-16 XML, indented with two spaces.
                settings.Encoding = Encoding.Unicode;
                settings.Indent = true;
                settings.IndentChars = "  ";

                // Create an XmlSerializer for the type of object to be serialized.
                using (XmlWriter writer = XmlWriter.Create(strFileName, settings))
                {
                    // The result will be written to the XmlWriter.
                    XmlSerializer serializer = new XmlSerializer(obj.GetType());

                    // Use the Serialize method to store the object's state.
                    serializer.Serialize(writer, obj);

                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike DescList_Load, this takes a full path, ignores strDescPath, and does not change
        /// descList.
        /// </summary>
        public static UsbDescList DescList_LoadList(string strFileName)
        {
            UsbDescList list = null;
            try
            {

                /* need using System.Xml; */
                // Create an XmlReader
                using (XmlReader reader = XmlReader.Create(strFileName))
                {
                    // Create an instance of the XmlSerializer specifying type and namespace.
                    XmlSerializer serializer = new XmlSerializer(typeof(UsbDescList));

                    // Use the Deserialize method to restore the object's state with
                    // data from the XML document.
                    list = ((UsbDescList)(serializer.Deserialize(reader)));
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// If reading fails, descList keeps its earlier value.
        /// </summary>
        public static void DescList_Load()
        {
            try
            {
                /* need using System.Xml; */
                // Create an XmlReader
                using (XmlReader reader = XmlReader.Create(strDescFile))
                {
                    // Create an instance of the XmlSerializer specifying type and namespace.
                    XmlSerializer serializer = new XmlSerializer(typeof(UsbDescList));

                    // Use the Deserialize method to restore the object's state with
                    // data from the XML document.
                    descList = ((UsbDescList)(serializer.Deserialize(reader)));

                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        public static void DescList_Save()
        {
            try
            {
                /* need using System.Xml; */
                // Create the Settings for writing to the file.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.Unicode;
                settings.Indent = true;
                settings.IndentChars = "  ";

                // Sorts the shared list in place by TagType before writing, so callers see the new
                // order too.
                descList.UsbDescSet.Sort(delegate (UsbDesc r1, UsbDesc r2)
                {
                    // compare the TagType value
                    return r1.TagType.CompareTo(r2.TagType);
                });

                // Create an XmlSerializer for the type of object to be serialized.
                using (XmlWriter writer = XmlWriter.Create(strDescFile, settings))
                {
                    // The result will be written to the XmlWriter.
                    XmlSerializer serializer = new XmlSerializer(descList.GetType());

                    // Use the Serialize method to store the object's state.
                    serializer.Serialize(writer, descList);

                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Does nothing if no entry has the GUID; errors are logged rather than thrown.
        /// </summary>
        public static void DuplicateDesc(string strGuid)
        {
            try
            {
                foreach (UsbDesc desc in descList.UsbDescSet)
                {
                    if (desc.GUID != strGuid)
                        continue;

                    // Adds the same object a second time, so both list slots point to one instance
                    // until the save and reload below turn them into separate objects.
                    descList.UsbDescSet.Add(desc);
                    DescList_Save();
                    DescList_Load();

                    // After reloading, the first entry with the old GUID gets a new GUID and a "
                    // (1)" suffix, and the other keeps the original.
                    foreach (UsbDesc res in descList.UsbDescSet)
                    {
                        if (res.GUID != strGuid)
                            continue;

                        res.GUID = Guid.NewGuid().ToString();
                        res.Name = desc.Name + " (1)";
                        DescList_Save();
                        DescList_Load();
                        break;
                    }

                    // Leave at once, because the list was replaced and changed while this loop was
                    // running over it.
                    break;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }

        }

        public static void Remove(string strGuid)
        {
            DescUtil.FindGuid(strGuid, true);
            DescList_Save();
        }

        public static void Rename(string strGuid, string strName)
        {
            // An unknown GUID gives null here, and setting Name then throws.
            UsbDesc usbDesc = (UsbDesc)DescUtil.FindGuid(strGuid);
            usbDesc.Name = strName;
            DescList_Save();
        }

        /// <summary>
        /// Returns the first entry with a matching GUID, or null. When deleting, it returns
        /// straight after the removal, so changing the list during the loop does not throw.
        /// </summary>
        public static object FindGuid(string strGuid, bool IsDelete = false)
        {
            foreach (UsbDesc desc in descList.UsbDescSet)
            {
                if (desc.GUID == strGuid)
                {
                    if (IsDelete == true)
                        descList.UsbDescSet.Remove(desc);

                    return desc;
                }
            }

            return null;
        }
    }
}
