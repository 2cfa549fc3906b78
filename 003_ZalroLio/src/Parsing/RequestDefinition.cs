/*
 * Describes one request field: its number, name, size, and whether all or only listed codes carry
 * it, plus the delegate that GetValue invokes to produce its text.
 */
using System;
using System.Collections.Generic;

namespace ZalroLio.Parsing
{
    internal class RequestDefinition
    {
        public int No { get; set; }

        public string FieldName { get; set; }

        public bool PresentInAll { get; set; }

        public List<string> PresentIn { get; set; }

        public int Size { get; set; }

        public Func<string> CalculateValue { get; set; }

        public string GetValue()
        {
            return CalculateValue();
        }
    }
}
