/*
 * Wraps the fingerprint availability check so that any exception becomes Unknown instead of
 * propagating, and offers a bool shortcut.
 */
using Plugin.Fingerprint.Abstractions;
using System;
using System.Threading.Tasks;

namespace TelleTix.Extensions
{
	public static class IFingerprintExtensions
	{
		public static async Task<FingerprintAvailability> GetAvailability(this IFingerprint fingerprint)
		{
            try
            {
                return await fingerprint.GetAvailabilityAsync(false).ConfigureAwait(false);
            }
            catch
            {
                return FingerprintAvailability.Unknown;
            }
        }

		public static async Task<bool> FingerprintAvailable(this IFingerprint fingerprint)
		{
			var availability = await fingerprint.GetAvailability().ConfigureAwait(false);		
		    // Unknown and every other status except Available give false.
		    return availability == FingerprintAvailability.Available;
		}
    }   
}
