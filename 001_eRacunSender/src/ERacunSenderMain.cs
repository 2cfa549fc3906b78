/*
 * Reads command-line options into a parameter list, picks the service helper that matches
 * -servicetype, fills missing credentials from the app settings, validates, and runs one action on
 * the helper. Options are read in a single pass, so the last flag that sets a field wins, and the
 * action is whichever of -s, -res, -status or -g came last. The helper and the parameter list
 * share one log, and each error path writes to it before ending with an InvalidAppCall exit code.
 * The integer Main returns is also stored in Environment.ExitCode, so both report the same value.
 */
using eRacunSender.ERacunSenderHelpers;
using eRacunSender.LogService;
using eRacunSender.Models;
using System;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

namespace eRacunSender
{
    class ERacunSenderMain
    {
        /// <summary>
        /// Returns the appSettings value for key, or an empty string when the key is absent, so
        /// callers never get null from here. For example, a missing "OIB" key yields "", which
        /// ValidateParams then rejects with IsNullOrEmpty just as it would reject null.
        /// </summary>
        static public string ReadStringIniValue(string key)
        {
            if (ConfigurationManager.AppSettings[key] != null)
                return ConfigurationManager.AppSettings[key];
            else
                return "";
        }

        static int Main(string[] args)
        {
            // The one log instance is handed to the parameter list and to whichever helper is
            // created, so validation and service messages go to the same place.
            ERacunSenderLog log = new ERacunSenderLog();
            ERacunSenderParamList eRacunSenderParamList = new ERacunSenderParamList(log);
            // Stays null until a -servicetype flag is read; the check after parsing relies on that
            // to detect a missing service type.
            ERacunSenderHelper eRacunSenderRequestHelper = null;

            //
            // Parsiranje parametera
            //
            try
            {
                // Flags are matched case-insensitively through ToLower, so "-S" and "-s" are the
                // same flag. Because each later flag overwrites earlier values, "-s a.xml -g
                // b.xml" ends with Action Receive and FileName b.xml.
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
                            eRacunSenderRequestHelper = new ERacunSenderMojeRacunHelper(log);
                            eRacunSenderParamList.ServiceType = "mojeracun";
                        }
                        else if (args[i + 1].ToLower() == "pondi")
                        {
                            // mojeracun and pondi create the same helper class; only the
                            // ServiceType string differs, and ValidateParams maps both to the same
                            // rule set.
                            eRacunSenderRequestHelper = new ERacunSenderMojeRacunHelper(log);
                            eRacunSenderParamList.ServiceType = "pondi";
                        }
                        else if (args[i +1].ToLower() == "eposta")
                        {
                             eRacunSenderRequestHelper = new ERacunSenderEPostaHelper(log);
                            eRacunSenderParamList.ServiceType = "eposta";
                        }
                        else if (args[i +1].ToLower() == "ieracuni")
                        {
                          // ieracuni gets its own helper; this service type is also exempt from
                          // the null-helper check and from ValidateParams below.
                          eRacunSenderRequestHelper = new ERacunSenderIERacuniHelper(log);
                          eRacunSenderParamList.ServiceType  = "ieracuni";
                        }
                        else
                        {
                            // An unknown service name stops the run at once, before any later flag
                            // is read.
                            log.LogErrorMessage("Service type not supported. Use 'mojeracun or' 'eposta'");
                            Environment.ExitCode = (int)ERacunExitCode.InvalidAppCall;
                            return Environment.ExitCode;
                        }
                    }

                    if (args[i].ToLower() == "-url")
                    {
                        eRacunSenderParamList.URL = args[i + 1];
                    }

                    if (args[i].ToLower() == "-res")
                    {
                        eRacunSenderParamList.Action = (int)ERacunAction.Resend;
                        eRacunSenderParamList.InvoiceID = args[i + 1];
                    }

                    if (args[i].ToLower() == "-status")
                    {
                        // -status takes the invoice ID first and the output file second, so
                        // "-status 12345 status.xml" gives InvoiceID 12345 and FileName
                        // status.xml. A later -s or -g overwrites this FileName.
                        eRacunSenderParamList.FileName = args[i + 2];
                        eRacunSenderParamList.InvoiceID = args[i + 1];
                        eRacunSenderParamList.Action = (int)ERacunAction.GetStatus;
                    }

                    if (args[i].ToLower() == "-year")
                    {
                        eRacunSenderParamList.Year = args[i + 1];
                    }

                    if (args[i].ToLower() == "-s")
                    {
                        eRacunSenderParamList.FileName = args[i + 1];
                        eRacunSenderParamList.Action = (int)ERacunAction.Send;
                    }

                    if (args[i].ToLower() == "-output")
                    {
                        eRacunSenderParamList.Output = args[i + 1];
                    }

                    if (args[i].ToLower() == "-un")
                    {
                        eRacunSenderParamList.UserName = args[i + 1];
                    }

                    if (args[i].ToLower() == "-pw")
                    {
                        eRacunSenderParamList.Password = args[i + 1];
                    }

                    if (args[i].ToLower() == "-oib")
                    {
                        eRacunSenderParamList.OIB = args[i + 1];
                    }

                    if (args[i].ToLower() == "-id")
                    {
                        eRacunSenderParamList.SoftwareID = args[i + 1];
                    }

                    if (args[i].ToLower() == "-docid")
                    {
                        eRacunSenderParamList.DocId = args[i + 1];
                    }

                    if (args[i].ToLower() == "-apiuser")
                    {
                        eRacunSenderParamList.ApiUser = args[i + 1];
                    }

                    if (args[i].ToLower() == "-apipass")
                    {
                        eRacunSenderParamList.ApiPass = args[i + 1];
                    }

                    if (args[i].ToLower() == "-doctype")
                    {
                        eRacunSenderParamList.DocType = args[i + 1];
                    }

                    if (args[i].ToLower() == "-g")
                    {
                        eRacunSenderParamList.FileName = args[i + 1];
                        eRacunSenderParamList.Action = (int)ERacunAction.Receive;
                    }

                    if (args[i].ToLower() == "-container")
                    {
                        eRacunSenderParamList.Container = args[i + 1];
                    }

                    if (args[i].ToLower() == "-type")
                    {
                        eRacunSenderParamList.Type = args[i + 1];
                    }
                    if (args[i].ToLower() == "-startdate")
                    {
                        eRacunSenderParamList.StartDate = args[i + 1];
                    }

                    if (args[i].ToLower() == "-enddate")
                    {
                        eRacunSenderParamList.EndDate = args[i + 1];
                    }

                    if (args[i].ToLower() == "-hir")
                    {
                        eRacunSenderParamList.HIR = args[i + 1];
                    }

                    if (args[i].ToLower() == "-outcert")
                    {
                        // Only the certificate name is set here. The find type, store location and
                        // store name keep the constructor defaults (FindBySubjectName,
                        // CurrentUser, My) unless their own flags are given.
                        eRacunSenderParamList.ClientCertificate.Name = args[i + 1];
                    }

                    if (args[i].ToLower() == "-incert")
                    {
                        eRacunSenderParamList.ServerCertificate.Name = args[i + 1];
                    }

                    if (args[i].ToLower() == "-incertstorename")
                    {
                        // The value is the enum's number, cast directly to the enum. For example,
                        // "-incertstorename 5" gives StoreName.My and "-incertstorelocation 2"
                        // gives StoreLocation.LocalMachine. A non-numeric value makes
                        // Convert.ToInt32 throw FormatException, which is not the exception caught
                        // below.
                        eRacunSenderParamList.ServerCertificate.StoreName = (StoreName)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-incertstorelocation")
                    {
                        eRacunSenderParamList.ServerCertificate.StoreLocation = (StoreLocation)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-incertfindtype")
                    {
                        // X509FindType is also passed by number: 0 is FindByThumbprint and 1 is
                        // FindBySubjectName, the default.
                        eRacunSenderParamList.ServerCertificate.FindType = (X509FindType)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertstorename")
                    {
                        // The -outcert* flags mirror the -incert* ones for ClientCertificate and
                        // use the same numeric encoding.
                        eRacunSenderParamList.ClientCertificate.StoreName = (StoreName)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertstorelocation")
                    {
                        eRacunSenderParamList.ClientCertificate.StoreLocation = (StoreLocation)Convert.ToInt32(args[i + 1]);
                    }

                    if (args[i].ToLower() == "-outcertfindtype")
                    {
                        eRacunSenderParamList.ClientCertificate.FindType = (X509FindType)Convert.ToInt32(args[i + 1]);
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                // Reached when a flag is the last argument, or when -status has fewer than two
                // values after it. No action has run yet, so the call simply ends with
                // InvalidAppCall.
                log.LogErrorMessage("Invalid call. An option at the end is missing its value.");
                Environment.ExitCode = (int)ERacunExitCode.InvalidAppCall;
                return Environment.ExitCode;
            }

            // Credentials not given on the command line come from the app settings.
            eRacunSenderParamList.UserName = eRacunSenderParamList.UserName ?? ReadStringIniValue("UserName");
            // ?? only replaces null. An empty value given on the command line, such as -pw "", is
            // kept and not looked up in the settings.
            eRacunSenderParamList.Password = eRacunSenderParamList.Password ?? ReadStringIniValue("Password");
            eRacunSenderParamList.OIB = eRacunSenderParamList.OIB ?? ReadStringIniValue("OIB");
            eRacunSenderParamList.SoftwareID = eRacunSenderParamList.SoftwareID ?? ReadStringIniValue("SoftwareID");

            // For ieracuni both the helper check and ValidateParams are skipped, so its parameters
            // reach the helper unchecked. Any other value goes through both, including a null
            // ServiceType when no -servicetype was given.
            if (eRacunSenderParamList.ServiceType != "ieracuni")
            {
                if (eRacunSenderRequestHelper == null)
                {
                    log.LogErrorMessage("Service type not created. Are you missing -servicetype argument?");
                    Environment.ExitCode = (int)ERacunExitCode.InvalidAppCall;
                    return Environment.ExitCode;
                }
                // Validiraj parametre
                if (!eRacunSenderParamList.ValidateParams())
                {
                    // Greška u validaciji
                    Environment.ExitCode = (int)ERacunExitCode.InvalidAppCall;
                    // ValidateParams has already logged the reason, so only the exit code is set
                    // here.
                    return Environment.ExitCode;
                }
            }

            //
            // Send an e-invoice:
            //
            if (eRacunSenderParamList.Action == (int)ERacunAction.Send)
            {
                // Only send is wrapped in try/catch; when it throws, the exit code is UnknownError.
                // The other actions let exceptions end the process.
                try
                {
                    // The helper's return value becomes the exit code as it is; this method does
                    // not interpret it.
                    Environment.ExitCode = eRacunSenderRequestHelper.SendInvoice(eRacunSenderParamList);
                }
                catch (Exception ex)
                {
                    log.LogErrorMessage("Send document error:");
                    // The exit code is set to UnknownError whatever the exception was.
                    log.ProcessException(ex, false);
                    Environment.ExitCode = (int)ERacunExitCode.UnknownError;
                }
            }
            else if (eRacunSenderParamList.Action == (int)ERacunAction.Resend)
            {
                // For eposta, ValidateParams has already rejected Resend, so this branch only runs
                // for the other service types.
                Environment.ExitCode = eRacunSenderRequestHelper.ResendInvoice(eRacunSenderParamList);
            }

            //
            // Get status
            //
            else if (eRacunSenderParamList.Action == (int)ERacunAction.GetStatus)
            {
                // The helper receives InvoiceID and FileName as parsed from -status.
                // ValidateParams checks Year and InvoiceID for eposta, but checks nothing beyond
                // the credentials for mojeracun or pondi.
                Environment.ExitCode = eRacunSenderRequestHelper.GetInvoiceStatus(eRacunSenderParamList);
            }
            else if (eRacunSenderParamList.Action == (int)ERacunAction.Receive)
            {
                Environment.ExitCode = eRacunSenderRequestHelper.ReceiveInvoices(eRacunSenderParamList);
            }
            else
            {
                //
                // Ostali parametri
                //
                log.LogErrorMessage("Invalid call.");
                // Both validators return false for an Action that matches none of the four
                // actions. This branch can therefore only be reached with ieracuni, which skips
                // validation.
                log.LogErrorMessage("For FILE SEND use: eRacunSender.exe -s \"C:\\test.xml\"");
                log.LogErrorMessage("For RESEND use: eRacunSender.exe -res 12345");
                log.LogErrorMessage("For GETSTATUS use: eRacunSender.exe -status 12345 \"status.xml\"");
                log.LogErrorMessage("For RECEIVE use: eRacunSender.exe -g");
                log.LogErrorMessage("Complete param list: -un(username) -pw(password) -oib (OIB) -id (softwareID)");

                Environment.ExitCode = (int)ERacunExitCode.InvalidAppCall;
                return Environment.ExitCode;
            }
            // Holds the code set by the action branch, or UnknownError from the send catch.
            return Environment.ExitCode;
        }
    }

 
}
