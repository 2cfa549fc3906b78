/*
 * Locates the signing certificate and formats its details as text. FetchCertificate first treats
 * its argument as a PFX path and loads it with an exportable key. If no such file exists, it
 * searches the CurrentUser, then the LocalMachine personal store, by subject name.
 * GetCertificateInfo writes subject, issuer, serial, validity range and thumbprint, one per line.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Fiskal
{
    static class FiskSecurity
    {
        /// <summary>
        /// A PFX file when nameOrPath is a file (a wrong password throws), else the certificate of
        /// that subject name in the current user's, then the machine's personal store; null when
        /// there is none.
        /// </summary>
        public static X509Certificate2 FetchCertificate(string nameOrPath, string password)
        {
            if (String.IsNullOrEmpty(nameOrPath))
                return null;

            if (File.Exists(nameOrPath))
                return new X509Certificate2(nameOrPath, password, X509KeyStorageFlags.Exportable);

            // CurrentUser is searched first, so a match there wins over one in LocalMachine.
            foreach (StoreLocation location in new[] { StoreLocation.CurrentUser, StoreLocation.LocalMachine })
            {
                X509Store store = new X509Store(StoreName.My, location);
                try
                {
                    store.Open(OpenFlags.ReadOnly);
                    // FindBySubjectName matches subjects that contain the text. Passing false also
                    // returns expired or untrusted certificates. Only the first match is used.
                    X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, nameOrPath, false);
                    if (found.Count > 0)
                        return found[0];
                }
                finally
                {
                    // The finally block closes the store on every path, including the early return
                    // after a match.
                    store.Close();
                }
            }

            return null;
        }

        public static string GetCertificateInfo(X509Certificate2 certificate)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Subject: " + certificate.Subject);
            sb.AppendLine("Issuer: " + certificate.Issuer);
            sb.AppendLine("Serial: " + certificate.SerialNumber);
            sb.AppendLine(String.Format("Valid: {0:dd.MM.yyyy HH:mm:ss} - {1:dd.MM.yyyy HH:mm:ss}", certificate.NotBefore, certificate.NotAfter));
            // Append rather than AppendLine, so the text ends without a trailing newline.
            sb.Append("Thumbprint: " + certificate.Thumbprint);
            return sb.ToString();
        }
    }
}
