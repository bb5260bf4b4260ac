using System;
using System.Reflection;

namespace DrateTo.Util
{
    /// <summary>
    /// Display text of an enum member, read back by ToDescription and EnumUtil.GetEnumObj.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        public string Description { get; private set; }

        public EnumDescriptionAttribute(string description)
        {
            Description = description;
        }
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The EnumDescription text of the value, or its name when the member has none (or the
        /// value is not a named member).
        /// </summary>
        public static string ToDescription(this Enum value)
        {
            string strName = value.ToString();
            FieldInfo field = value.GetType().GetField(strName);
            if (field == null) return strName;

            EnumDescriptionAttribute attr = (EnumDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute));
            return (attr == null) ? strName : attr.Description;
        }
    }

    public static class EnumUtil
    {
        /// <summary>
        /// The member of enumType whose ToDescription text equals str (byName false, the UI
        /// combo texts), or whose name equals str ignoring case (byName true, command-line
        /// arguments); null when none matches.
        /// </summary>
        public static object GetEnumObj(Type enumType, string str, bool byName = false)
        {
            foreach (Enum value in Enum.GetValues(enumType))
            {
                if (byName)
                {
                    if (string.Equals(value.ToString(), str, StringComparison.OrdinalIgnoreCase)) return value;
                }
                else if (value.ToDescription() == str)
                {
                    return value;
                }
            }
            return null;
        }
    }
}
