/*
 * Reads and writes whole text files in a named code page. Each listed I/O, permission and path
 * exception becomes a FiskException with a matching error code. FullTextReader keeps a path and
 * reads it; FullTextWriter writes or appends. Both run their work through FullText.Guard, which
 * puts the path and the original message into the error text.
 */
using System;
using System.IO;
using System.Security;
using System.Text;

namespace Fiskal
{
    /// <summary>
    /// Reads a whole text file in the given code page; I/O failures become FiskException.
    /// </summary>
    class FullTextReader
    {
        private readonly string path;

        public FullTextReader(string path)
        {
            this.path = path;
        }

        public string ReadContent(string codepage)
        {
            // GetEncoding runs inside the guarded lambda, so an unknown code page surfaces as an
            // ArgumentException-based failure and is reported under ErrorCodes.InvalidPath.
            return FullText.Guard(path, () => File.ReadAllText(path, FullText.GetEncoding(codepage)));
        }
    }

    /// <summary>
    /// Writes (or appends) a whole text file in the given code page.
    /// </summary>
    static class FullTextWriter
    {
        public static void Write(string path, string text, string codepage, bool append = false)
        {
            FullText.Guard(path, () =>
            {
                using (StreamWriter sw = new StreamWriter(path, append, FullText.GetEncoding(codepage)))
                {
                    sw.Write(text);
                }
                // Guard expects a Func<string>, so the write lambda returns the text only to fit
                // that signature; the caller discards it.
                return text;
            });
        }
    }

    static class FullText
    {
        /// <summary>
        /// "CP1250" names Windows code page 1250; other names go to Encoding.GetEncoding as they are.
        /// </summary>
        public static Encoding GetEncoding(string codepage)
        {
            int number;
            // "cp1250" parses to 1250 and is looked up by number. "CP" followed by non-digits, or
            // a name such as "UTF-8", is passed on as a name.
            if (codepage.StartsWith("CP", StringComparison.OrdinalIgnoreCase) && int.TryParse(codepage.Substring(2), out number))
                return Encoding.GetEncoding(number);
            return Encoding.GetEncoding(codepage);
        }

        public static string Guard(string path, Func<string> action)
        {
            // Catch order matters: PathTooLong, DirectoryNotFound and FileNotFound derive from
            // IOException. They must come before its catch, or they would all get the general
            // IOError code.
            try
            {
                return action();
            }
            catch (PathTooLongException e) { throw Fail(ErrorCodes.PathTooLong, path, e); }
            catch (DirectoryNotFoundException e) { throw Fail(ErrorCodes.DirectoryNotFound, path, e); }
            catch (FileNotFoundException e) { throw Fail(ErrorCodes.FileNotFound, path, e); }
            catch (IOException e) { throw Fail(ErrorCodes.IOError, path, e); }
            catch (OutOfMemoryException e) { throw Fail(ErrorCodes.OutOfMemory, path, e); }
            catch (UnauthorizedAccessException e) { throw Fail(ErrorCodes.UnauthorizedAccess, path, e); }
            catch (SecurityException e) { throw Fail(ErrorCodes.InsufficientPermissions, path, e); }
            catch (ArgumentException e) { throw Fail(ErrorCodes.InvalidPath, path, e); }
            catch (NotSupportedException e) { throw Fail(ErrorCodes.InvalidPath, path, e); }
        }

        private static FiskException Fail(ErrorCodes code, string path, Exception e)
        {
            // The message holds the path and the underlying exception's message, and the same text
            // becomes the single error line.
            FiskException fe = new FiskException(String.Format("Greška kod pristupa datoteci '{0}': {1}", path, e.Message));
            fe.AddError(code, fe.Message);
            return fe;
        }
    }
}
