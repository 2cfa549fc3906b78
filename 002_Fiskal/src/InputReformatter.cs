using System;
using System.Linq;

namespace Fiskal
{
    /// <summary>
    /// Splits an input file into lines and a line into its ';' units; '#' starts a comment line.
    /// </summary>
    static class InputReformatter
    {
        public static string[] CreateLogicalParts(string content)
        {
            return content.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
        }

        public static string[] RemoveComments(string[] lines)
        {
            return lines.Where(l => l.Trim() != "" && !l.TrimStart().StartsWith("#")).ToArray();
        }

        public static string[] GetUnits(string line)
        {
            return line.Split(';');
        }
    }

    static class FiskStringXT
    {
        /// <summary>The trimmed value, or null for a blank one.</summary>
        public static string GetFiskValue(string value)
        {
            return IsNullEmptyWhitespace(value) ? null : value.Trim();
        }

        public static bool IsNullEmptyWhitespace(string value)
        {
            return String.IsNullOrWhiteSpace(value);
        }
    }
}
