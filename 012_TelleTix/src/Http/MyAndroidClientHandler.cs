/*
 * Creates Android HTTP handlers that, below API level 24, also trust a CA certificate read once
 * from a raw app resource. The static constructor stores it in a shared field before any instance
 * is built, and each constructor adds it to that handler's TrustedCerts.
 */
#region using

using System;
using System.Collections.Generic;
using Android.OS;
using Java.Security.Cert;
using TelleTix.App_Start;
using Xamarin.Android.Net;
using Xamarin.Essentials;

#endregion

namespace TelleTix.Http
{
    public class MyAndroidClientHandler : AndroidClientHandler
    {
        internal static readonly Certificate LetsEncryptCa;

        static MyAndroidClientHandler()
        {
            if (!AndroidDevicePlatform.HasApiLevel(BuildVersionCodes.N))
            {
                LetsEncryptCa = GetLetsEncryptCaCert();
            }
        }

        public MyAndroidClientHandler()
            => AddCa(this);

        private static void AddCa(AndroidClientHandler httpClientHandler)
        {
            // The field is null on API level 24 or later, or when loading failed.
            if (LetsEncryptCa != null)
            {
                httpClientHandler.TrustedCerts = httpClientHandler.TrustedCerts ?? new List<Certificate>();
                httpClientHandler.TrustedCerts.Add(LetsEncryptCa);
            }
        }

        private static Certificate GetLetsEncryptCaCert()
        {
            try
            {
                using (var inputStream = Platform.AppContext?.Resources?.OpenRawResource(Resource.Raw.IdenTrustDSTX3))
                {
                    var certificateType = CertificateFactory.GetInstance("X.509");
                    return certificateType?.GenerateCertificate(inputStream);
                }
            }
            catch (Exception)
            {
            }
            // Reached when reading or parsing the resource throws, so no extra certificate is
            // trusted.
            return null;
        }
    }
}
