/*
 * Asks the user to confirm identity before a protected action, first by fingerprint and then by
 * PIN. CheckFingerprintOrPin returns true without asking when neither is set up. Otherwise a
 * failed or unavailable fingerprint falls through to the PIN screen, and the result is whether
 * either check succeeded.
 */
using System.Threading.Tasks;
using global::App.Services;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.ViewModels.PinLock;

namespace TelleTix.Extensions
{
    public static class FingerprintServiceExtensions
    {
        public static async Task<bool> CheckFingerprintOrPin(this FingerprintService fs)
        {
            var pinLockManager = Resolver.Resolve<PinLockManager>();

            // ConfigureAwait(true) keeps the continuation on the caller's context, which the later
            // PIN navigation runs from.
            var fingerprintAvailable = await fs.IsAvailable().ConfigureAwait(true);
            var pinAvailable = pinLockManager.IsPinLockEnabled();
            if (!fingerprintAvailable && !pinAvailable)
                return true; // skipping check

            bool auth = false;
            if (fingerprintAvailable)
                auth = await CheckFingerprint(fs).ConfigureAwait(true);
            if (!auth && pinAvailable)
                auth = await CheckPin().ConfigureAwait(true);

            return auth;
        }

        private static async Task<bool> CheckPin()
        {
            var p = Resolver.Resolve<ViewModelNavigation>();
            // The Check page's view model receives the source. This method returns only once that
            // view model sets the result, however long the user takes.
            var tcs = new TaskCompletionSource<bool>();
            await p.PushAsync<Check>((vm, page) =>
            {
                vm.SetTcs(tcs);
            }).ConfigureAwait(false);
            return await tcs.Task.ConfigureAwait(false);
        }

        private static async Task<bool> CheckFingerprint(FingerprintService fs)
        {
            // Availability is asked again before scanning. Start begins the scan, fs.Result is
            // awaited, and only Success counts as passing.
            var fingerprintAvailable = await fs.IsAvailable().ConfigureAwait(true);

            if (fingerprintAvailable)
            {
                fs.Start();
                var scanResult = await fs.Result.ConfigureAwait(false);

                var ok = scanResult.Success;

                if (ok)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
