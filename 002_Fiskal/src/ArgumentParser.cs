/*
 * Turns the command-line array into typed settings. Defaults are set first, then one pass reads
 * each flag together with the token that follows it, and IsValid is computed last. Bad input
 * throws ArgumentException rather than clearing IsValid, so IsValid only tells whether both the
 * type and the input file were given. DefaultDemo is static, so it must be set before construction
 * to change the demo default.
 */
using System;

namespace Fiskal
{
    /// <summary>
    /// Reads the command line: -t type (0 invoice, 1 premises, 2 echo, 3 check) and -i input file
    /// are required; -o, -c, -p, -cp, -demo, -timeout, -debug and -history are optional.
    /// </summary>
    class ArgumentParser
    {
        /// <summary>
        /// Static and shared by every parser. It only seeds Demo in the constructor, so changing it
        /// later does not change existing instances.
        /// </summary>
        public static bool DefaultDemo { get; set; }
        public static bool HaveLicense { get; set; }

        public bool IsValid { get; private set; }
        public bool DebugOption { get; private set; }
        public bool Demo { get; private set; }
        public int Timeout { get; private set; }
        public string InputFileName { get; private set; }
        public string OutputFileName { get; private set; }
        public string CodePage { get; private set; }
        public InputFileType InputFileType { get; private set; }
        public string CertificateName { get; private set; }
        public string CertificatePassword { get; private set; }
        public string HistoryLog { get; private set; }

        /// <summary>
        /// Throws ArgumentException on an unknown flag, a missing value or a value out of range.
        /// </summary>
        public ArgumentParser(string[] args)
        {
            // The defaults are set before the loop so any flag can override them. When a flag
            // repeats, the last value wins.
            Demo = DefaultDemo;
            Timeout = 10000;
            OutputFileName = "jir.txt";
            CodePage = "CP1250";
            InputFileType = InputFileType.None;

            for (int i = 0; i < args.Length; i++)
            {
                // Flags match without regard to case, so "-T" works like "-t", but values keep
                // their case.
                string flag = args[i].ToLower();
                // -debug takes no value, so it is handled before the check for a following value.
                if (flag == "-debug")
                {
                    DebugOption = true;
                    continue;
                }
                // For example, args {"-i"} gives i + 1 = 1 >= 1, so it throws.
                if (i + 1 >= args.Length)
                    throw new ArgumentException(String.Format("Argument '{0}' nema vrijednost.", args[i]));

                // The pre-increment uses up the value, so the loop moves on to the next flag. The
                // value itself is not checked, so "-i -o" takes "-o" as the input file name.
                string value = args[++i];
                switch (flag)
                {
                    case "-t":
                        int type;
                        // Non-numeric and negative values throw, and the upper limit is the
                        // integer value of Provjera.
                        if (!int.TryParse(value, out type) || type < 0 || type > (int)InputFileType.Provjera)
                            throw new ArgumentException(String.Format("Neispravan tip '{0}'.", value));
                        InputFileType = (InputFileType)type;
                        break;
                    case "-i":
                        InputFileName = value;
                        break;
                    case "-o":
                        OutputFileName = value;
                        break;
                    case "-c":
                        CertificateName = value;
                        break;
                    case "-p":
                        CertificatePassword = value;
                        break;
                    case "-cp":
                        CodePage = value;
                        break;
                    case "-demo":
                        // Only the exact strings "0" and "1" are accepted.
                        if (value != "0" && value != "1")
                            throw new ArgumentException(String.Format("Neispravna vrijednost za -demo '{0}'.", value));
                        Demo = value == "1";
                        break;
                    case "-timeout":
                        int timeout;
                        if (!int.TryParse(value, out timeout) || timeout <= 0)
                            throw new ArgumentException(String.Format("Neispravan timeout '{0}'.", value));
                        Timeout = timeout;
                        break;
                    case "-history":
                        HistoryLog = value;
                        break;
                    default:
                        // i already points at the value, so args[i - 1] is the unknown flag
                        // itself.
                        throw new ArgumentException(String.Format("Nepoznati argument '{0}'.", args[i - 1]));
                }
            }

            // A missing -t leaves the type at None, so both the type and the input file are
            // required.
            IsValid = InputFileType != InputFileType.None && !String.IsNullOrEmpty(InputFileName);
        }
    }
}
