/*
 * Provides string-slicing helpers, reflection-based property reads and writes, and JSON
 * serialization for any object. The string helpers cut at the first occurrence of a marker, and
 * GetValue and SetValue look properties up by name on the runtime type returned by GetType().
 */
using System.Reflection;
using System.Web.Script.Serialization;

namespace ZalroLio.Parsing
{
    public static class Extensions
    {
        /// <summary>
        /// Returns the text before the first match, so "ab:cd".TakeUntil(":") gives "ab". When the
        /// value is absent, IndexOf returns -1 and Substring throws.
        /// </summary>
        public static string TakeUntil(this string input, string value)
        {
            return input.Take(input.IndexOf(value));
        }

        public static string TakeUntil(this string input, char value)
        {
            return input.Take(input.IndexOf(value));
        }

        public static string Take(this string input, int number)
        {
            return input.Substring(0, number);
        }

        /// <summary>
        /// Keeps the marker itself, so "ab:cd".SubstringFrom(':') gives ":cd". An absent marker
        /// means Substring(-1), which throws.
        /// </summary>
        public static string SubstringFrom(this string input, char value)
        {
            return input.Substring(input.IndexOf(value));
        }

        /// <summary>
        /// Returns "" instead of null when the input is null or has no such property, so those
        /// cases look the same as a property holding an empty string.
        /// </summary>
        public static object GetValue(this object input, string propertyName)
        {
            if (input == null)
                return "";

            var prop = input.GetType()
                .GetProperty(propertyName);

            return prop != null ? prop.GetValue(input, null) : "";
        }

        /// <summary>
        /// Does nothing when the property is missing or has no setter. A value of the wrong type
        /// makes PropertyInfo.SetValue throw, and a null input throws at GetType().
        /// </summary>
        public static void SetValue(this object input, string propertyName, object value)
        {
            var prop = input.GetType()
                .GetProperty(propertyName,
                    BindingFlags.Public | BindingFlags.Instance);

            if (null != prop && prop.CanWrite )
                prop.SetValue(input, value, null);
        }

        /// <summary>
        /// Creates a new JavaScriptSerializer on each call.
        /// </summary>
        public static string ToJson(this object value)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Serialize(value);
        }
    }
}
