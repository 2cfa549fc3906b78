/*
 * Turns a list of text lines into an XmlDocument, a single string, UTF-8 bytes, a file or a
 * readable MemoryStream. ToXml parses the stream that ToStream builds, so it depends on ToStream
 * writing each line plus a newline and rewinding to the start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
 
namespace eRacunSender.ERacunSenderUtils {
    public static class ERacunSenderStringListUtils {
        public static XmlDocument ToXml(this List<string> msg) {
            var xmlDoc = new XmlDocument();
            xmlDoc.Load(msg.ToStream());
            return xmlDoc;
        }
        public static string ToNiceString(this List<string> msg) {
            // Returns \r\n with the strings.
            var result = "";
            foreach (var str in msg) {
                // Each line gets a newline before it, so the result begins with one: ["a","b"]
                // gives newline, "a", newline, "b"; an empty list gives "".
                result += Environment.NewLine + str;
            }
            return result;
        }
        public static void SaveToFile(this List<string> msg, string fileName) {
            // Passing false truncates an existing file instead of appending to it.
            var sw = new StreamWriter(fileName, false);
            foreach (var str in msg) {
                sw.WriteLine(str);
            }
            sw.Flush();
            sw.Close();
            return;

        }
        public static byte[] ToByte(this List<string> msg) {
            // Returns \r\n with the strings.
            var result = "";
            foreach (var str in msg) {
              result += Environment.NewLine + str;
            }
            return Encoding.UTF8.GetBytes(result);
        }
        public static System.IO.Stream ToStream(this List<string> msg) {
            var stream = new System.IO.MemoryStream();
            var streamWriter = new StreamWriter(stream);
            foreach (var str in msg) {
                streamWriter.WriteLine(str);
            }
            streamWriter.Flush();
            // Rewinding is needed because the writes leave the position at the end, where a reader
            // would find no data.
            stream.Position = 0L;
            return stream;
        }
    }
}
