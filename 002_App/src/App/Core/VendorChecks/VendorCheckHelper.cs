using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using TelleTix.Core.Logging;

namespace App.Core.VendorChecks
{
    /// <summary>
    /// Runs the platform's device check for a nonce ahead of time, so the result is ready when the
    /// request that carries it is sent.
    /// </summary>
    public class VendorCheckHelper
    {
        private readonly IDevicePlatform _device;
        private readonly ConcurrentDictionary<string, Task<VendorDeviceCheckResult>> _checks =
            new ConcurrentDictionary<string, Task<VendorDeviceCheckResult>>();

        public VendorCheckHelper(IDevicePlatform device)
        {
            _device = device;
        }

        public void StartVendorCheck(Guid nonce) => StartVendorCheck(nonce.ToString());

        public void StartVendorCheck(string nonce)
        {
            _checks.GetOrAdd(nonce, Check);
        }

        public Task<VendorDeviceCheckResult> GetCheck(Guid nonce) => GetCheck(nonce.ToString());

        /// <summary>
        /// The check started for the nonce (or one started now); null when the device offers no
        /// check or the check failed.
        /// </summary>
        public Task<VendorDeviceCheckResult> GetCheck(string nonce)
        {
            return _checks.TryRemove(nonce, out var check) ? check : Check(nonce);
        }

        private async Task<VendorDeviceCheckResult> Check(string nonce)
        {
            try
            {
                if (!await _device.IsVendorDeviceCheckSupported().ConfigureAwait(false))
                    return null;

                return await _device.VendorCheckDevice(nonce).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
                return null;
            }
        }
    }
}
