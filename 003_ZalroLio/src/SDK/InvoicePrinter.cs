/*
 * Turns an encoded receipt into a fixed-width HTML page. The input is split on 0x1D into lines.
 * The first two characters of each line are layout flags mapped to CSS classes, and the rest of
 * the line becomes one paragraph inserted into the template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace ZalroLio.SDK
{
    public static class InvoicePrinter
    {
        private const char SEPARATOR = (char)0x1D;

        public static string EncodedInvoiceToHtml(string input)
        {
            string template = @"
            <html>
            <head>
            <style>
            html { font-family: monospace; width: 300px; text-align: center; font-size: 12px; }
            body { width: 300px !important; }
            p { margin: 5px 0; text-align: center; }
            .left { text-align: left; }
            .right { text-align: right; }
            .bold { font-size: 24px; font-weight: bold; }
            .barcode { font-weight: bold; text-align: center; font-style: italic; }
            </style>
            </head>
            <body>
            {{content}}
            </body>
            </html>            
            ";

            // A null input returns the template with the {{content}} placeholder still in it.
            if (input == null)
                return template;

            List<string> pNodes = new List<string>();
            var lines = input.Split(SEPARATOR);
            foreach (var line in lines)
            {
                // A line shorter than two characters throws on line[0] or line[1], and the catch
                // turns it into a blank paragraph, so each split line yields exactly one
                // paragraph. Input that ends with 0x1D therefore gets a trailing blank paragraph.
                try
                {
                    // take text align flags
                    var boldFlag = line[0] == 'B' ? "bold" : line[0] == 'C' ? "barcode" : ""; // bold flag
                    var textAlignFlag = line[1] == 'L' ? "left" : line[1] == 'R' ? "right" : ""; // left or right

                    // remove the flags
                    var newLineActualText = line.Substring(2);

                    // HTML-encodes the text and turns spaces into &nbsp; so the receipt columns
                    // stay aligned. A blank line still produces a visible empty paragraph.
                    var text = string.IsNullOrWhiteSpace(newLineActualText) ? "&nbsp;" : WebUtility.HtmlEncode(newLineActualText).Replace(" ", "&nbsp;"); // that will show white spaces

                    // Flags other than B, C, L or R leave the class names empty, giving class=" ".
                    var tag = $"<p class=\"{boldFlag} {textAlignFlag}\">{text}</p>";
                    pNodes.Add(tag);

                }
                catch (Exception)
                {
                    pNodes.Add("<p>&nbsp;</p>");
                    continue;
                }
            }
            // Paragraphs are joined with CRLF, and this single Replace fills the one placeholder.
            template = template.Replace("{{content}}", string.Join("\r\n", pNodes));
            return template;
        }
    }
}
