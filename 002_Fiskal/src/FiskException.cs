/*
 * Carries an error that ends the run together with the text for the output file. AddError collects
 * "code;message" lines, which Errors joins with newlines. OutputParameters formats "JIR;ZKI"; both
 * parts are empty unless the three-argument constructor was used.
 */
using System;
using System.Collections.Generic;

namespace Fiskal
{
    /// <summary>
    /// An error that ends the run; its lines "code;message" and "JIR;ZKI" go to the output file.
    /// </summary>
    class FiskException : Exception
    {
        private readonly List<string> errors = new List<string>();
        private readonly string jir = "";
        private readonly string zki = "";

        public FiskException(string message) : base(message)
        {
        }

        public FiskException(string message, string jir, string zki) : base(message)
        {
            this.jir = jir;
            this.zki = zki;
        }

        public void AddError(ErrorCodes code, string message)
        {
            // The code is written as its integer value; a code whose value is 5 with message "x"
            // gives "5;x".
            errors.Add(String.Format("{0};{1}", (int)code, message));
        }

        public string Errors
        {
            get { return String.Join(Environment.NewLine, errors); }
        }

        public string OutputParameters
        {
            get { return String.Format("{0};{1}", jir, zki); }
        }
    }
}
