/*
 * Holds every option the command line can set, plus lookup settings for two certificates, and
 * checks that the options needed by the chosen service type and action are present. ValidateParams
 * first requires a URL, then dispatches on ServiceType: mojeracun and pondi share one rule set,
 * eposta has its own, and anything else fails. Each check logs through the log given to the
 * constructor and returns false at the first missing value, so at most one problem is reported per
 * run.
 */
using eRacunSender.LogService;
using System.Security.Cryptography.X509Certificates;

namespace eRacunSender.Models
{
    /// <summary>
    /// Says where and how to find one X509 certificate: the value to search for, the field it is
    /// matched against, and the store location and store name to open.
    /// </summary>
    public class CertificateParams
    {
        public string Name { get; set; }
        public X509FindType FindType { get; set; }
        public StoreLocation StoreLocation { get; set; }
        public StoreName StoreName { get; set; }

        public CertificateParams(string Name, X509FindType FindType, StoreLocation StoreLocation, StoreName StoreName)
        {
            this.Name = Name;
            this.FindType = FindType;
            this.StoreLocation = StoreLocation;
            this.StoreName = StoreName;
        }
    }

    /// <summary>
    /// Properties stay null unless set, apart from Output and the two certificates, which the
    /// constructor fills.
    /// </summary>
    public class ERacunSenderParamList
    {
        /// <summary>
        /// Holds an ERacunAction value as an int; the validators compare it against the enum cast
        /// to int.
        /// </summary>
        public int Action { get; set;  }
        public string ServiceType { get; set;  }
        public string FileName { get; set;  }
        public string UserName { get; set;  }
        public string Password { get; set;  }
        public string OIB { get; set;  }
        public string SoftwareID { get; set;  }
        public string URL { get; set; }
        public string Year { get; set;  }
        public string InvoiceID { get; set; }
        public string Container { get; set;  }
        public string Type { get; set;  }
        public string StartDate { get; set;  }
        public string EndDate { get; set;  }
        public string Output { get; set; }
        public string Pj { get; set;  }
        public string DocId { get; set;  }
        public string ApiUser { get; set;  }
        public string ApiPass { get; set;  }
        public string DocType { get; set;  }
        public string HIR { get; set; }
        public CertificateParams ClientCertificate { get; set; }
        public CertificateParams ServerCertificate { get; set; }

        IERacunSenderLog log;
        
        public ERacunSenderParamList(IERacunSenderLog log)
        {
            Output = "";
            // Both certificates start with an empty name, matched by subject name in the current
            // user's My store. ValidateEPostaParams treats the empty name as not given.
            ServerCertificate = new CertificateParams(string.Empty, X509FindType.FindBySubjectName, StoreLocation.CurrentUser, StoreName.My);
            ClientCertificate = new CertificateParams(string.Empty, X509FindType.FindBySubjectName, StoreLocation.CurrentUser, StoreName.My);
            this.log = log;
        }

        /// <summary>
        /// URL is the one value checked before the per-service rules, for every service type that
        /// reaches ValidateParams.
        /// </summary>
        bool ValidateCommonParams()
        {
            if (string.IsNullOrEmpty(URL))
            {
                log.LogErrorMessage("URL parameter not provided!");
                return false;
            }
            return true;
        }

        bool ValidateEPostaParams()
        {
            // Both certificate names are required for eposta whatever the action. The store and
            // find-type settings are not checked, because the constructor always gives them
            // values.
            if (string.IsNullOrEmpty(ServerCertificate.Name) || string.IsNullOrEmpty(ClientCertificate.Name))
            {
                log.LogErrorMessage("When using 'eposta' service type, '-outcert' and '-incert' params must be provided!");
                return false;
            }

            if (string.IsNullOrEmpty(SoftwareID))
            {
                log.LogErrorMessage("When using 'eposta' '-id' param must be provided!");
                return false;
            }

            // Action rules for eposta: Resend is refused, GetStatus needs Year and InvoiceID, and
            // Receive and Send need nothing more. An Action that matches none of them returns
            // false without logging.
            if (Action == (int)ERacunAction.Resend)
            {
                log.LogErrorMessage("RESEND is not supported for eposta");
                return false;
            }
            else if (Action == (int)ERacunAction.GetStatus)
            {
                if (string.IsNullOrEmpty(Year) || string.IsNullOrEmpty(InvoiceID))
                {
                    log.LogErrorMessage("Invalid GETSTATUS call. Year and InvoiceID must be provided!");
                    return false;
                }
                return true;
            }
            else if (Action == (int)ERacunAction.Receive)
            {
                return true;
            }
            else if (Action == (int)ERacunAction.Send)
            {
                return true;
            }
            else
                return false;
        }

        bool ValidateMojERacunParams()
        {
            // The checks run in this order and stop at the first empty value. For example, with
            // URL set but UserName and Password missing, only the UserName message is logged.
            // Values read from app settings as "" count as missing.
            if (string.IsNullOrEmpty(URL))
            {
                log.LogErrorMessage("URL parameter not provided!");
                return false;
            }
            if (string.IsNullOrEmpty(UserName))
            {
                log.LogErrorMessage("UserName parameter not provided!");
                return false;
            }
            if (string.IsNullOrEmpty(Password))
            {
                log.LogErrorMessage("Password parameter not provided!");
                return false;
            }
            if (string.IsNullOrEmpty(OIB))
            {
                log.LogErrorMessage("OIB parameter not provided!");
                return false;
            }
            if (string.IsNullOrEmpty(SoftwareID))
            {
                log.LogErrorMessage("SoftwareID parameter not provided!");
                return false;
            }
            if (Action == (int)ERacunAction.Resend)
            {
                if (string.IsNullOrEmpty(InvoiceID))
                {
                    // Greška u broju parametara
                    log.LogErrorMessage("Invalid RESEND file call. Example:");
                    log.LogErrorMessage("For FILE RESEND use: eRacunSender.exe -res 12345");
                    log.LogErrorMessage("Complete param list: -un(username) -pw(password) -oib (OIB) -id (softwareID)");
                    log.LogErrorMessage("If not provided, config file will be used");
                    return false;
                }
                return true;
            }
            else if (Action == (int)ERacunAction.GetStatus)
            {
                // GetStatus is accepted on credentials alone; InvoiceID and FileName are not
                // checked here.
                return true;
            }
            else if (Action == (int)ERacunAction.Receive)
            {
                // Receive needs an output file name, a container and a type; StartDate and EndDate
                // are not required here.
                if (string.IsNullOrEmpty(FileName) || string.IsNullOrEmpty(Container) || string.IsNullOrEmpty(Type))
                {
                    log.LogErrorMessage("Invalid RECEIVE call. Example:");
                    log.LogErrorMessage("For RECEIVE use: eRacunSender.exe -g \"Some_file_name.xml\" -container {inbox, outbox} -type {1,2,3} -startdate \"2015-01-01\" -enddate \"2015-01-31\"");
                    log.LogErrorMessage("Complete param list: -un(username) -pw(password) -oib (OIB) -id (softwareID)");
                    log.LogErrorMessage("If not provided, config file will be used");
                    return false;
                }
                return true;
            }
            else if (Action == (int)ERacunAction.Send)
            {
                if (string.IsNullOrEmpty(FileName))
                {
                    // Greška u broju parametara
                    log.LogErrorMessage("Invalid SEND FILE call. Example:");
                    log.LogErrorMessage(" - For file sending use: eRacunSender.exe -s \"C:\\test.xml\"");
                    log.LogErrorMessage("Complete param list: -un(username) -pw(password) -oib (OIB) -id (softwareID)");
                    log.LogErrorMessage("If not provided, config file will be used");
                    return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// ServiceType must be non-null, because ToLower would throw otherwise. Main only calls
        /// this after a helper, and so a ServiceType, has been set.
        /// </summary>
        public bool ValidateParams()
        {
            if (!ValidateCommonParams())
                return false;

            if (ServiceType.ToLower() == "mojeracun")
                return ValidateMojERacunParams();
            // pondi shares the mojeracun rules, so it needs the same credentials and arguments.
            if (ServiceType.ToLower() == "pondi")          
                return ValidateMojERacunParams();
            else if (ServiceType.ToLower() == "eposta")
                return ValidateEPostaParams();
            else
                return false;
        }
    }
}
