/*
 * Exposes one lazily created fingerprint implementation through Current; with PublicationOnly,
 * concurrent first reads may each build one, but only one is kept and returned from then on.
 */
using System;
using Plugin.Fingerprint;
using Plugin.Fingerprint.Abstractions;

namespace App.Droid
{
    public class FingerPrintHelper
    {
        static readonly Lazy<IFingerprint> _implementation = new Lazy<IFingerprint>(CreateFingerprint, System.Threading.LazyThreadSafetyMode.PublicationOnly);

        public static IFingerprint Current
        {
            get => _implementation.Value;
        }

        static IFingerprint CreateFingerprint()
        {
           return new FingerprintImplementation();
        }
    }
}
