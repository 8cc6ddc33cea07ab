using System;
using System.ComponentModel;
using System.Reflection;

namespace BriteLor.Utilities
{
    /// <summary>
    /// Extension methods for enums
    /// </summary>
    public static class EnumExtensionMethods
    {
        /// <summary>
        /// Returns the text of the member's [Description] attribute, or the member name when it has none. Null gives an empty string.
        /// </summary>
        public static string GetEnumDescription(this Enum? value)
        {
            if (value == null)
                return "";

            var name = value.ToString();
            var field = value.GetType().GetField(name);
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? name;
        }
    }
}
