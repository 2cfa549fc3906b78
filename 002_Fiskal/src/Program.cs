/*
 * Command-line entry point that runs one fiscal request from an input file and writes the reply or
 * an error text to an output file. Main checks the license, parses arguments and reads the input
 * in the given code page. It then lets FileStructureFactory build the structure for the input
 * type, calls SignAndSend, and writes the resulting Content. Any failure sets a flag. Afterwards
 * the history log is appended, the debug lines are written if the debug option was set, and the
 * process exits with code 1 if anything failed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections.Generic;
using Fiskal.Logs;
using DALVITIX;

namespace Fiskal
{
    static class Program
    {
        #region Constants

        private const string LogFile = "FiskLog.LOG";

        #endregion Constants

        #region Private Variables
        
        private static ErrorLog errLog;
        /// <summary>
        /// Set from the parsed arguments; until then false, so debug output is dropped when
        /// arguments cannot be parsed.
        /// </summary>
        public static bool SaveDebug = false;
        /// <summary>
        /// Classes append here throughout the run; the list reaches disk only at the end of Main,
        /// and only when SaveDebug is set.
        /// </summary>
        public static List<string> DebugLines = new List<string>();
        
        #endregion Private Variables

        #region Main

        [STAThread]
        static void Main(string[] args)
        {
            DebugLines.Add(String.Format("DEBUG0000 ({0:HH.mm.ss}): ***********************************************************************", DateTime.Now));

            // The license result is stored first and demo mode defaults to its opposite: without a
            // valid license the default is demo, with one it is not.
            ArgumentParser.DefaultDemo = !(ArgumentParser.HaveLicense = DALVITIXLicense.HaveValidLicense());

            bool failed = false;
            ArgumentParser ap = null;

            try
            {
                // A parse failure leaves ap null; the try block below then takes the
                // invalid-arguments branch, printing usage and writing jir.txt.
                ap = new ArgumentParser(args);
            }
            catch (Exception e)
            {
                DebugLines.Add(String.Format("DEBUG0004 ({0:HH.mm.ss}): Failed parsing arguments.", DateTime.Now));
                Console.WriteLine(e.Message);
                failed = true;
            }

            try
            {
                errLog = new ErrorLog(LogFile);

                if (ap != null && ap.IsValid)
                {
                    SaveDebug = ap.DebugOption;
                    DebugLines.Add(String.Format("DEBUG0001 ({1:HH.mm.ss}): {0}", StringArrayToSpacedString(args), DateTime.Now));
                    DebugLines.Add(String.Format("DEBUG0002 ({1:HH.mm.ss}): License = {0}", BoolToYesNo(ArgumentParser.HaveLicense), DateTime.Now));
                    DebugLines.Add(String.Format("DEBUG0003 ({1:HH.mm.ss}): Demo = {0}", BoolToYesNo(ap.Demo), DateTime.Now));

                    // Without a license only demo mode may run; otherwise an UnauthorizedUsage
                    // error goes to jir.txt in CP1250, not to the requested output file.
                    if (!(ArgumentParser.HaveLicense || ap.Demo))
                    {
                        Console.WriteLine("Nedozvoljeno korištenje.");
                        string output = String.Format(";{0}{1};Nije dozvoljeno korištenje u produkcijske svrhe bez licence.", Environment.NewLine, (int)ErrorCodes.UnauthorizedUsage);
                        FullTextWriter.Write("jir.txt", output, "CP1250");

                        failed = true;
                    }

                    if (!failed)
                    {
                        // Set on the static XMLSigner before any request is built; GetResponse
                        // includes XMLSigner.Timeout in its error texts.
                        XMLSigner.Demo = ap.Demo;
                        XMLSigner.Timeout = ap.Timeout;

                        FullTextReader ftr = new FullTextReader(ap.InputFileName);

                        string content = ftr.ReadContent(ap.CodePage);

                        DebugLines.Add(String.Format("DEBUG0005 ({2:HH.mm.ss}): Input (decoded) begin{0}{1}{0}DEBUG0005 ({2:HH.mm.ss}): Input (decoded) end", Environment.NewLine, content, DateTime.Now));

                        // Whitespace-only input counts as empty: the output file gets an empty
                        // first line and then "1;" with the message, and the run fails.
                        if (content != null && content.Trim() != "")
                        {
                            // All reply handling happens inside SignAndSend; the returned
                            // structure's Content is written to the output file in the input's
                            // code page.
                            IFileStructure fsout = FileStructureFactory.Create(
                                ap.InputFileType, content, ap.CertificateName, ap.CertificatePassword, ap.Timeout)
                                .SignAndSend();
                            
                            FullTextWriter.Write(ap.OutputFileName, fsout.Content, ap.CodePage);
                        }
                        else
                        {
                            Console.WriteLine("Datoteka '{0}' je prazna.", ap.InputFileName);
                            string output = String.Format("{0}1;Datoteka '{1}' je prazna.", Environment.NewLine, ap.InputFileName);
                            FullTextWriter.Write(ap.OutputFileName, output, ap.CodePage);
                            
                            failed = true;
                        }
                    }
                }
                else
                {
                    Console.WriteLine("Korištenje: {0} -t [0|1] -i [naziv_datoteke]",
                                      ApplicationName);
                    string output = String.Format(";{0}{1};Neispravni argumenti komandne linije.", Environment.NewLine, (int)ErrorCodes.InvalidArguments);
                    FullTextWriter.Write("jir.txt", output, "CP1250");

                    failed = true;
                }
            }
            catch (FiskException fe)
            {
                Console.WriteLine(fe.Message);
                // The error text is the exception's output parameters, then its collected errors,
                // then the stack trace, each on its own line.
                string output = String.Format("{3}{0}{1}{0}{2}", Environment.NewLine, fe.Errors, fe.StackTrace, fe.OutputParameters);
                // ap is null when the arguments could not be parsed.
                FullTextWriter.Write(ap?.OutputFileName ?? "jir.txt", output, ap?.CodePage ?? "CP1250");
                failed = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Other exceptions give ";" on the first line, then the Other error code and
                // message, then the serialized error log and the stack trace.
                string output = String.Format(";{0}{4};{1}{0}{2}{0}{3}.", 
                    Environment.NewLine, e.Message, 
                    ErrorLogXT.SerializeLog(ErrLog), 
                    e.StackTrace, 
                    (int)ErrorCodes.Other);
                // ap is null when the arguments could not be parsed.
                FullTextWriter.Write(ap?.OutputFileName ?? "jir.txt", output, ap?.CodePage ?? "CP1250");
                failed = true;
            }

            // Written even after a failure, so the entries set through HistoryLog are kept; the
            // file is opened for appending, and a write error only marks the run as failed.
            if (ap != null && ap.HistoryLog != null)
            {
                try
                {
                    using (TextWriter tw = new StreamWriter(ap.HistoryLog, true))
                    {
                        tw.Write(HistoryLog.OutputText);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(String.Format("Greška kod zapisivanja history loga: {0}", e.Message));
                    failed = true;
                }
            }

            if (SaveDebug)
            {
                // Resolved against the current working directory, not the input or output file's
                // folder.
                string debugfilename = Path.GetFullPath("debug.txt");
                Console.WriteLine(String.Format("Debug file je u {0}", debugfilename));
                DebugLines.Add(String.Format("DEBUG0029 ({0:HH.mm.ss}): {1}", DateTime.Now, debugfilename));
                FullTextWriter.Write(debugfilename, StringListToNewlineString(DebugLines), "CP1250", true);
            }

            if (failed)
            {
                // A successful run returns from Main normally, giving exit code 0.
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Each line, the last one too, is followed by a newline.
        /// </summary>
        private static string StringListToNewlineString(List<string> debugLines)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string s in debugLines)
            {
                sb.Append(String.Format("{0}{1}", s, Environment.NewLine));
            }

            return sb.ToString();
        }
        #endregion Main

        #region Public Methods

        public static string BoolToYesNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// Joins with single spaces; Trim drops the trailing space and any outer spaces of the
        /// first and last argument, and an empty array gives an empty string.
        /// </summary>
        public static string StringArrayToSpacedString(string[] args)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in args)
            {
                sb.Append(String.Format("{0} ", s));
            }

            return sb.ToString().Trim();
        }
        #endregion Public Methods

        #region Readonly Properties

        private static string ApplicationName 
        {
            get {
                // CodeBase is a URI; only its last segment, the executable's file name, appears in
                // the usage text.
                return Path.GetFileName(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Null until Main creates the ErrorLog; the general catch block serializes it into the
        /// error output.
        /// </summary>
        internal static ErrorLog ErrLog 
        {
            get { return errLog; }
        }

        #endregion Readonly Properties

    }
}
