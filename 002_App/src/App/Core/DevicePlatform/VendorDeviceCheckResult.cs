namespace App.Core.DevicePlatform
{
    /// <summary>
    /// The platform's attestation of the device for a nonce: its kind and the signed data the
    /// server checks.
    /// </summary>
    public class VendorDeviceCheckResult
    {
        public int Type { get; set; }

        public string Data { get; set; }
    }
}
