using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace TelleTix.Core.Login
{
    /// <summary>
    /// The client certificates installed for certificate sign-in: those with a private key in the
    /// user's personal certificate store.
    /// </summary>
    public static class CertificateStorage
    {
        public static List<X509Certificate2> GetInstalledCertificates()
        {
            using (var store = Open(OpenFlags.ReadOnly))
            {
                return store.Certificates.Cast<X509Certificate2>().Where(x => x.HasPrivateKey).ToList();
            }
        }

        /// <summary>Installs the PKCS#12 file's certificate with its key; a wrong password throws.</summary>
        public static void ImportCertificate(string path, string password)
        {
            var cert = new X509Certificate2(path, password, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
            using (var store = Open(OpenFlags.ReadWrite))
            {
                store.Add(cert);
            }
        }

        public static void RemoveCertificate(X509Certificate2 cert)
        {
            using (var store = Open(OpenFlags.ReadWrite))
            {
                store.Remove(cert);
            }
        }

        public static void RemoveAllCertificates()
        {
            foreach (var cert in GetInstalledCertificates())
            {
                RemoveCertificate(cert);
            }
        }

        private static X509Store Open(OpenFlags flags)
        {
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(flags);
            return store;
        }
    }
}
