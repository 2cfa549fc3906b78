using eRacunSender.ERacunSenderHelpers;
using eRacunSender.LogService;
using eRacunSender.Models;
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

namespace eRacunSender
{
    /// <summary>
    /// Entry point of the command-line sender. It reads the arguments, picks one service helper,
    /// validates the options and runs one action, and the process exit code reports the result.
    /// </summary>
    class ERacunSenderMain
    {
        /// <summary>
        /// Gives back an empty string, never null, when the key is absent from the app settings, so
        /// callers can test for an empty value.
        /// </summary>
        static public string ReadStringIniValue(string key)
        {
            if (ConfigurationManager.AppSettings[key] != null)
                return ConfigurationManager.AppSettings[key];
            else
                return "";
        }

        /// <summary>
        /// The return value is the process exit code. Every validation failure gives 1; otherwise
        /// the chosen helper's result is returned.
        /// </summary>
        static int Main(string[] args)
        {
            // One log object is shared by the parameter list and the helper, so every message goes
            // through the same sink.
            ERacunSenderLog log = new ERacunSenderLog();
            ERacunSenderParamList eRacunSendeParamList = new ERacunSenderParamList(log);
            ERacunSenderHelper eRacunSenderRequestHelper = null;

            //
            // Parsiranje parametera
            //
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Each flag reads the argument after it, and "-status" reads two. A flag given as
                    // the last argument makes args[i + 1] throw IndexOutOfRangeException, an invalid
                    // call below. Values are not skipped, so a value that matches a flag name is also
                    // treated as that flag.
                    if (args[i].ToLower() == "-servicetype")
                    {
                        // Provjeri da li sam słuęi za MojERačun
                        if (args[i +1].ToLower() == "mojeracun")
                        {
                            // "mojeracun" and "pondi" share the same helper class. Only ServiceType
                            // tells them apart further on.
                            eRacunSenderRequestHelper = new ERacunSenderMojeRacunHelper(log);
                            eRacunSendeParamList.ServiceType = "mojeracun";
                        }
                        else if (args[i + 1].ToLower() == "pondi")
                        {
                            eRacunSenderRequestHelper = new ERacunSenderMojeRacunHelper(log);
                            eRacunSendeParamList.ServiceType = "pondi";
                        }
                        else if (args[i +1].ToLower() == "eposta")
                        {
                             eRacunSenderRequestHelper = new ERacunSenderEPostaHelper(log);
                            eRacunSendeParamList.ServiceType = "eposta";
                        }
                        else if (args[i +1].ToLower() == "ieracuni")
                        {
                          eRacunSenderRequestHelper = new ERacunSenderIERacuniHelper(log);
                          eRacunSendeParamList.ServiceType  = "ieracuni";
                        }
                        else
                        {
                            // Any service name not listed above stops the run at once with exit code
                            // 1, even if other options would be valid.
                            log.LogErrorMessage("Service type not supported. Use 'mojeracun or' 'eposta'");
                            Environment.ExitCode = 1;
                            return Environment.ExitCode;
                        }
                    }

                    if (args[i].ToLower() == "-url")
                    {
                        eRacunSendeParamList.URL = args[i + 1];
                    }

                    if (args[i].ToLower() == "-res")
                    {
                        // Action codes: 0 send, 1 resend, 2 status, 3 receive. If several action flags
                        // are given, the last one on the command line wins.
                        eRacunSendeParamList.Action = 1;
                        eRacunSendeParamList.InvoiceID = args[i + 1];
                    }

                    if (args[i].ToLower() == "-status")
                    {
                        // "-status" takes two values in order: the invoice ID and then the file name.
                        // For example, "-status 12345 out.xml" sets InvoiceID to 12345 and FileName to
                        // out.xml.
                        eRacunSendeParamList.FileName = args[i + 2];
                        eRacunSendeParamList.InvoiceID = args[i + 1];
                        eRacunSendeParamList.Action = 2;
                    }

                    if (args[i].ToLower() == "-year")
                    {
                        eRacunSendeParamList.Year = args[i + 1];
                    }

                    if (args[i].ToLower() == "-s")
                    {
                        eRacunSendeParamList.FileName = args[i + 1];
                        eRacunSendeParamList.Action = 0;
                    }

                    if (args[i].ToLower() == "-output")
                    {
                        eRacunSendeParamList.Output = args[i + 1];
                    }

                    if (args[i].ToLower() == "-un")
                    {
                        eRacunSendeParamList.UserName = args[i + 1];
                    }

                    if (args[i].ToLower() == "-pw")
                    {
                        eRacunSendeParamList.Password = args[i + 1];
                    }

                    if (args[i].ToLower() == "-oib")
                    {
                        eRacunSendeParamList.OIB = args[i + 1];
                    }

                    if (args[i].ToLower() == "-id")
                    {
                        eRacunSendeParamList.SoftwareID = args[i + 1];
                    }

                    if (args[i].ToLower() == "-docid")
                    {
                        eRacunSendeParamList.DocId = args[i + 1];
                    }

                    if (args[i].ToLower() == "-apiuser")
                    {
                        eRacunSendeParamList.ApiUser = args[i + 1];
                    }

                    if (args[i].ToLower() == "-apipass")
                    {
                        eRacunSendeParamList.ApiPass = args[i + 1];
                    }

                    if (args[i].ToLower() == "-doctype")
                    {
                        eRacunSendeParamList.DocType = args[i + 1];
                    }

                    if (args[i].ToLower() == "-g")
                    {
                        eRacunSendeParamList.FileName = args[i + 1];
                        eRacunSendeParamList.Action = 3;
                    }

                    if (args[i].ToLower() == "-container")
                    {
                        eRacunSendeParamList.Container = args[i + 1];
                    }

                    if (args[i].ToLower() == "-type")
                    {
                        eRacunSendeParamList.Type = args[i + 1];
                    }
                    if (args[i].ToLower() == "-startdate")
                    {
                        eRacunSendeParamList.StartDate = args[i + 1];
                    }

                    if (args[i].ToLower() == "-enddate")
                    {
                        eRacunSendeParamList.EndDate = args[i + 1];
                    }

                    if (args[i].ToLower() == "-hir")
                    {
                        eRacunSendeParamList.HIR = args[i + 1];
                    }

                    if (args[i].ToLower() == "-outcert")
                    {
                        eRacunSendeParamList.ClientCertificate.Name = args[i + 1];
                    }

                    if (args[i].ToLower() == "-incert")
                    {
                        eRacunSendeParamList.ServerCertificate.Name = args[i + 1];
                    }

                    if (args[i].ToLower() == "-incertstorename")
                    {
                        // The store, location and find-type options take the numeric value of the .NET
                        // enum, not its name. Convert.ToInt32 throws on text that is not a number, and
                        // the cast accepts numbers outside the defined values.
                        eRacunSendeParamList.ServerCertificate.StoreName = (StoreName)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-incertstorelocation")
                    {
                        eRacunSendeParamList.ServerCertificate.StoreLocation = (StoreLocation)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-incertfindtype")
                    {
                        eRacunSendeParamList.ServerCertificate.FindType = (X509FindType)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertstorename")
                    {
                        eRacunSendeParamList.ClientCertificate.StoreName = (StoreName)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertstorelocation")
                    {
                        eRacunSendeParamList.ClientCertificate.StoreLocation = (StoreLocation)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertfindtype")
                    {
                        eRacunSendeParamList.ClientCertificate.FindType = (X509FindType)Convert.ToInt32(args[i + 1]);
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                log.LogErrorMessage("Invalid call. An option at the end is missing its value.");
                Environment.ExitCode = 1;
                return Environment.ExitCode;
            }

            // Credentials not given on the command line come from the app settings.
            eRacunSendeParamList.UserName = eRacunSendeParamList.UserName ?? ReadStringIniValue("UserName");
            eRacunSendeParamList.Password = eRacunSendeParamList.Password ?? ReadStringIniValue("Password");
            eRacunSendeParamList.OIB = eRacunSendeParamList.OIB ?? ReadStringIniValue("OIB");
            eRacunSendeParamList.SoftwareID = eRacunSendeParamList.SoftwareID ?? ReadStringIniValue("SoftwareID");

            // "ieracuni" skips both the null-helper check and ValidateParams, so its helper gets
            // the options without validation.
            if (eRacunSendeParamList.ServiceType != "ieracuni")
            {
                // Without "-servicetype", the helper stays null and ServiceType stays null. Since
                // null is not equal to "ieracuni", this check runs and stops the run before
                // ValidateParams would dereference the null ServiceType.
                if (eRacunSenderRequestHelper == null)
                {
                    log.LogErrorMessage("Service type not created. Are you missing -servicetype argument?");
                    Environment.ExitCode = 1;
                    return Environment.ExitCode;
                }
                // Validiraj parametre
                if (!eRacunSendeParamList.ValidateParams())
                {
                    // Greška u validaciji
                    Environment.ExitCode = 1;
                    return Environment.ExitCode;
                }
            }

            //
            // Send an e-invoice:
            //
            if (eRacunSendeParamList.Action == 0)
            {
                // Only send is wrapped in try/catch; when it throws, the exit code is UnknownError.
                // The other actions let exceptions end the process.
                try
                {
                    Environment.ExitCode = eRacunSenderRequestHelper.SendInvoice(eRacunSendeParamList);
                }
                catch (Exception ex)
                {
                    log.LogErrorMessage("Send document error:");
                    log.ProcessException(ex, false);
                    Environment.ExitCode = (int)ERacunExitCode.UnknownError;
                }
            }
            else if (eRacunSendeParamList.Action == 1)
            {
                Environment.ExitCode = eRacunSenderRequestHelper.ResendInvoice(eRacunSendeParamList);
            }

            //
            // Get status
            //
            else if (eRacunSendeParamList.Action == 2)
            {
                Environment.ExitCode = eRacunSenderRequestHelper.GetInvoiceStatus(eRacunSendeParamList);
            }
            else if (eRacunSendeParamList.Action == 3)
            {
                Environment.ExitCode = eRacunSenderRequestHelper.ReceiveInvoices(eRacunSendeParamList);
            }
            else
            {
                //
                // Ostali parametri
                //
                log.LogErrorMessage("Invalid call.");
                // These lines are only reached when Action is not 0 to 3. Action defaults to 0, so
                // a run with no action flag takes the send path, not this one.
                log.LogErrorMessage("For FILE SEND use: eRacunSender.exe -s \"C:\\test.xml\"");
                log.LogErrorMessage("For RESEND use: eRacunSender.exe -res 12345");
                log.LogErrorMessage("For GETSTATUS use: eRacunSender.exe -status 12345 \"status.xml\"");
                log.LogErrorMessage("For RECEIVE use: eRacunSender.exe -g");
                log.LogErrorMessage("Complete param list: -un(username) -pw(password) -oib (OIB) -id (softwareID)");

                Environment.ExitCode = 1;
                return Environment.ExitCode;
            }
            return Environment.ExitCode;
        }
    }

 
}
