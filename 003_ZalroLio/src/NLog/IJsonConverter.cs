using System.Text;

namespace NLog
{
    /// <summary>
    /// Simple JSON Serializer
    /// </summary>
    public interface IJsonConverter
    {
        /// <summary>
        /// Serializes the specified object value to JSON by appending to an existing StringBuilder
        /// </summary>
        /// <param name="value">The value to serialize</param>
        /// <param name="builder">Append JSON value to destination StringBuilder</param>
        /// <returns>true if serialized</returns>
        bool SerializeObject(object value, StringBuilder builder);
    }
}
