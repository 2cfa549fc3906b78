/*
 * Command-line tool that reads travelers from an XML file and sends them to a web service through
 * the generated PutnoClient over BasicHttpBinding. It writes the returned values back into the
 * XML, creates a policy, and saves the policy documents as files. Main merges config keys with
 * command-line flags, falls back to the configured ServiceAddress when no URL is given, and passes
 * everything to CreateInsurance, whose integer result becomes the process exit code. Every service
 * call carries a signature built by GetSignature from the agency code, the secret word and a
 * parameter specific to that call. Progress and errors go through PrintOutMessage, which writes to
 * the console and appends to a monthly log file beside the executable.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace GarveDor
{
    class GarveDorMain
    {
        /// <summary>
        /// Usage text printed by both invalid-call branches in Main, after the example line.
        /// </summary>
        const string C_PARAM_LIST = "Complete param list: -serviceaddress(url of the web service) -AgencyCode[kod agencije] -SecretWord(ključ] -outFilename [rezultat xml] -pdfpath [putanja za pohranu pdf dokumenata]";

        enum Action
        {
            CreateInsurance
        }
        /// <summary>
        /// Values returned from Main as the process exit code. Any exception caught in Main maps to
        /// UnknownError, and so does any nonzero service error code in CreateInsurance.
        /// </summary>
        enum ExitCode
        {
            Success = 0,
            InvalidAppCall = 1,
            UnknownError = 10
        }

        /// <summary>
        /// Returns an empty string instead of null for a missing appSettings key, so callers test
        /// for "" to detect an absent value. A key that is present with an empty value looks the
        /// same.
        /// </summary>
        public static string ReadConfigKeyValue(string key)
	    {
		    if (ConfigurationManager.AppSettings[key]!=null)
			    return ConfigurationManager.AppSettings[key];
		    else
			    return "";
	    }

        static void PrintOutMessage(string message)
        {
            Console.WriteLine(message); //output on screen
            //output to log file just in case
            var logFilename = Path.GetDirectoryName(Application.ExecutablePath) + @"\PuOsigRF.log-" + string.Format("{0:yyyy-MM}", DateTime.Now) + ".txt";
            using (var sw = File.AppendText(logFilename))
            {
                // Each log line is prefixed with a timestamp to the second, while the console copy
                // above has none.
                sw.WriteLine($"{string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now)} : {message}");
            }
        }

        static void TestGetPackages(string AgencyCode, string SecretWord, string url)
        {
            int Error = 0;
            string ErrorMessage = "";

            //Create service client instance
            var client = new PutnoClient("BasicHttpBinding_IPutno", url);

            try
            {
                //open connection
                client.Open();
                //build signature
                string sig = GetSignature(AgencyCode, SecretWord, "INO_REST");

                //invoke remote method
                var result = client.GetPackages("INO_REST", "", ref Error, ref ErrorMessage, sig);
                if (Error != 0)
                {
                    PrintOutMessage("GetPackages returned error " + Error + ": " + ErrorMessage);
                    return;
                }

                //print out on screen
                foreach (var package in result)
                {
                    PrintOutMessage($"{package.ID};{package.Name};{package.Description}");
                }
            }
            finally
            {
                client.Close();
            }

        }

        /// <summary>
        /// Hashes the ASCII bytes of parameter followed by secretWord with SHA-512 and puts the
        /// agency code in front of the hex form. The ASCII encoder replaces characters outside
        /// 7-bit ASCII with '?', so two parameters that differ only in such characters, such as
        /// accented letters in a traveler's name, produce the same hash.
        /// </summary>
        static string GetSignature(string agencyCode, string secretWord, string parameter)
        {
            //needed steps to build security signature. 

            byte[] hash;

            using (SHA512Managed sha = new SHA512Managed())
            {
                ASCIIEncoding enc = new ASCIIEncoding();
                hash = sha.ComputeHash(enc.GetBytes($"{parameter}{secretWord}"));
            }

            // BitConverter.ToString gives uppercase hex pairs joined by dashes, so the 64-byte
            // hash becomes 191 characters (128 hex digits plus 63 dashes) after the agency code.
            string signature = $"{agencyCode}{BitConverter.ToString(hash)}";

            return signature;

        }

        //MAIN
        static int Main(string[] args)
        {
            int action = -1;
            
            //Config
            string AgencyCode = ReadConfigKeyValue("AgencyCode");
            // Config values are read before the arguments are parsed, so -AgencyCode and
            // -SecretWord on the command line replace them.
            string SecretWord = ReadConfigKeyValue("SecretWord");
            string outFileName = "";
            string url = "";
            string xmlFilename = "";
            // The default PDF folder is UserData\PutnoOsiguranje under the executable's directory,
            // and -pdfpath replaces it.
            string pdfPath = Path.GetDirectoryName(Application.ExecutablePath) + @"\UserData\PutnoOsiguranje";

            try
            {                
                // Flags are matched without regard to case, and each takes the following argument
                // as its value; a repeated flag keeps its last value. A flag given as the final
                // argument makes args[i + 1] throw IndexOutOfRangeException, which the catch below
                // turns into UnknownError. Values are also tested as flags, because i is not
                // advanced past them.
                for (int i = 0; i < args.Length; i++)
                {
                    //-serviceaddress
                    if (args[i].ToLower() == "-serviceaddress")
                    {
                        url = args[i + 1];
                    };

                    //-CreateInsurance
                    if (args[i].ToLower() == "-createinsurance")
                    {
                        // action starts at -1, so nothing runs unless -createinsurance is given
                        // (CreateInsurance = 0).
                        action = (int)Action.CreateInsurance;
                        xmlFilename = args[i + 1];
                    };
                    

                    //-outFileName
                    if (args[i].ToLower() == "-outfilename")
                        outFileName = args[i + 1];

                    //pdfPath
                    if (args[i].ToLower() == "-pdfpath")
                        pdfPath = args[i + 1];

                    //AgencyCode
                    if (args[i].ToLower() == "-agencycode")
                        AgencyCode = args[i + 1];

                    //SecretWord
                    if (args[i].ToLower() == "-secretword")
                        SecretWord = args[i + 1];
                }

                // Only an empty URL triggers the fallback. If ServiceAddress is also missing, url
                // stays "" and is passed on unchanged.
                if(url=="")
                {
                    //init url if it was not provided
                    PrintOutMessage("No url provided, so using config attribute");
                    url = ReadConfigKeyValue("ServiceAddress");
                    PrintOutMessage("URL set to:" + url);
                }

                //1) CreateInsurance
                if (action == (int)Action.CreateInsurance)
                {
                    // Reached when -createinsurance is followed by an empty argument.
                    if (xmlFilename == "")
                    {
                        PrintOutMessage("Invalid Create Insurance call. Example:");

                        PrintOutMessage("For Create Insurance use: GarveDor.exe -createinsurance \"C:\\test.xml\"");

                        PrintOutMessage(C_PARAM_LIST);

                        PrintOutMessage("If url is not provided, values from config file will be used");

                        Environment.ExitCode = (int)ExitCode.InvalidAppCall;
                        return Environment.ExitCode;
                    }

                    // Without -outFileName, the results overwrite the input XML file in place.
                    if (outFileName == "")
                        outFileName = xmlFilename; //override provided file with result
                    
                    Environment.ExitCode = CreateInsurance(xmlFilename, outFileName, pdfPath, AgencyCode, SecretWord, url);

                } else
                {
                    PrintOutMessage("Invalid call.");

                    PrintOutMessage("For Create Insurance use: GarveDor.exe -createinsurance \"C:\\test.xml\"");                    

                    PrintOutMessage(C_PARAM_LIST);

                    PrintOutMessage("If url is not provided, values from config file will be used");

                    Environment.ExitCode = (int)ExitCode.InvalidAppCall;
                    return Environment.ExitCode;
                }

                // Returns the code CreateInsurance stored: Success (0) or UnknownError (10).
                return Environment.ExitCode;
            } catch(Exception ex)
            {

                // Exceptions from file loading, XML parsing, date or number conversion and the
                // service calls all end here, and only their message is logged.
                PrintOutMessage("Unhandled error!");
                PrintOutMessage(ex.Message);

                Environment.ExitCode = (int)ExitCode.UnknownError;
                return Environment.ExitCode;
            }

        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Both paths are normalized, and the folder gets exactly one trailing separator so
            // that "C:\out" does not accept "C:\outer\x.pdf". Example: folder "C:\out" with the
            // combined path "C:\out\5000_a\..\..\x.pdf" resolves to "C:\x.pdf". That does not
            // start with "C:\out\", so the caller skips the document.
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The steps run in this order: CalculateAndSave, save the XML, CreatePolicy,
        /// GetDocumentList, then one GetDocument per document. Each service call uses its own
        /// signature parameter. A nonzero error code from any call ends the run with UnknownError.
        /// The XML is saved before CreatePolicy, so the insurance ID is kept in the file even if a
        /// later call throws or fails.
        /// </summary>
        private static int CreateInsurance(string fileName, string outFileName,string pdfPath, string agencyCode, string secretWord, string url)
        {
            //REST xml map to tempuri.org travelers
            XmlDocument xmlDoc = new XmlDocument();
            PrintOutMessage("Attempt to load file: " + fileName);
            xmlDoc.Load(fileName);
            PrintOutMessage("Loaded: " + fileName);

            //get all travelers
            XmlNodeList nodes = xmlDoc.SelectNodes("//Travelers/Traveler");
            PrintOutMessage("Found [" + nodes.Count.ToString() + "] traveler(s) in file.");

            // travelers[i] is built from nodes[i]. This index pairing lets the result loop below
            // write each returned traveler back into its own XML node.
            tempuri.org.Traveler[] travelers = new tempuri.org.Traveler[nodes.Count];
            int i = 0;
            foreach (XmlNode node in nodes)
            {
                travelers[i] = node.ToTraveler();
                i++;
            }

            // This is checked before any service call, because the first signature and the
            // insurance ID both read travelers[0].
            if (travelers.Length == 0)
            {
                PrintOutMessage("No travelers found in the xml file!");
                return (int)ExitCode.UnknownError;
            }

            //[in]         string sSecurity  (potpis) +NEW DISCRIMINATOR
            
            string sig = GetSignature(agencyCode, secretWord, travelers[0].Name + travelers[0].Surname);

            //Create service client instance
            var client = new PutnoClient("BasicHttpBinding_IPutno", url);

            try
            {
                PrintOutMessage("Opening service client");

                //open connection
                client.Open();

                int Error = 0;
                string ErrorMessage = "";

                PrintOutMessage("Calling CalculateAndSave method");

                //invoke remote method, create calculation
                travelers = client.CalculateAndSave(travelers, "FTOUR", ref Error, ref ErrorMessage, sig);
                if (Error != 0)
                {
                    PrintOutMessage("CalculateAndSave returned error " + Error + ": " + ErrorMessage);
                    return (int)ExitCode.UnknownError;
                }

                PrintOutMessage("Service consumed. Procesing resulst.");

                // The whole rest of the run, including the policy and the documents, uses only the
                // first traveler's InsuranceID.
                int insuranceID = travelers[0].InsuranceID;

                //map result to xml file and save it under new filename
                int ti = 0;
                foreach (tempuri.org.Traveler t in travelers)
                {
                    t.MapToXmlNode(nodes[ti]);
                    ti++;
                }
                xmlDoc.Save(outFileName);
                //save success, so we have valid insurance ID in xml

                PrintOutMessage("File saved (" + outFileName + ")");

                PrintOutMessage("Calling CreatePolicy method");
                
                ///[in]         string sSecurity  (potpis) +NEW DISCRIMINATOR
                sig = GetSignature(agencyCode, secretWord, (insuranceID + 100).ToString());
                string policyNr = client.CreatePolicy(insuranceID, ref Error, ref ErrorMessage, sig);
                if (Error != 0)
                {
                    PrintOutMessage("CreatePolicy returned error " + Error + ": " + ErrorMessage);
                    return (int)ExitCode.UnknownError;
                }

                PrintOutMessage("Policy number: [" + policyNr + "] created");

                PrintOutMessage("Calling GetDocumentList method");

                ///[in]         string sSecurity  (potpis) +NEW DISCRIMINATOR
                sig = GetSignature(agencyCode, secretWord, (insuranceID + 200).ToString());
                tempuri.org.GenericList[] documents = client.GetDocumentList(insuranceID, ref Error, ref ErrorMessage, sig);
                if (Error != 0)
                {
                    PrintOutMessage("GetDocumentList returned error " + Error + ": " + ErrorMessage);
                    return (int)ExitCode.UnknownError;
                }

                PrintOutMessage("Document list retrieved. Found [" + documents.Length.ToString() + "] document(s).");

                // Creates the folder, including any missing parent folders, only when it is
                // absent.
                if (!Directory.Exists(pdfPath))
                {
                    Directory.CreateDirectory(pdfPath);
                }

                //save each document as pdf
                foreach (var dok in documents)
                {
                    // File names are prefixed with the insurance ID: ID 5000 and document
                    // "policy.pdf" give "5000_policy.pdf" inside pdfPath.
                    string pdfFullPath = Path.Combine(pdfPath, $"{insuranceID}_{dok.Name}");

                    if (!IsInsideFolder(pdfPath, pdfFullPath))
                    {
                        PrintOutMessage("Skipping document [" + dok.Name + "]: name does not resolve to a file in " + pdfPath);
                        continue;
                    }

                    PrintOutMessage("Retrieving document [" + dok.Name + "]");

                    ///[in]         string sSecurity  (potpis) +NEW DISCRIMINATOR
                    sig = GetSignature(agencyCode, secretWord, insuranceID.ToString() + dok.Name);
                    
                    byte[] pdf = client.GetDocument(insuranceID, dok.Name, ref Error, ref ErrorMessage, sig);
                    if (Error != 0)
                    {
                        PrintOutMessage("GetDocument returned error " + Error + ": " + ErrorMessage);
                        // Returning here leaves on disk any documents saved earlier in this loop,
                        // along with the XML already saved.
                        return (int)ExitCode.UnknownError;
                    }
                    // WriteAllBytes replaces any existing file with the same name.
                    File.WriteAllBytes(pdfFullPath, pdf);

                    PrintOutMessage("Document saved [" + pdfFullPath + "]");
                }

                PrintOutMessage("Insurance creation completed. Success!");

                return (int)ExitCode.Success;
            }
            finally
            {
                // Runs on every return and on exceptions; exceptions then propagate to the catch
                // in Main.
                client.Close();
            }
        }
    }
}
