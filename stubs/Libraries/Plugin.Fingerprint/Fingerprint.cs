// Stand-in for Plugin.Fingerprint (Abstractions and the portable base): the host has no
// biometric sensor, so the plain implementation answers NoSensor and NotAvailable.
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAvailability
    {
        Available,
        NoImplementation,
        NoApi,
        NoPermission,
        NoSensor,
        NoFingerprint,
        Denied,
        Unknown
    }

    public enum FingerprintAuthenticationResultStatus
    {
        Unknown,
        Succeeded,
        FallbackRequested,
        Failed,
        Canceled,
        TooManyAttempts,
        UnknownError,
        NotAvailable,
        Denied
    }

    public enum AuthenticationType
    {
        None,
        Fingerprint,
        Face
    }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }

        public string CancelTitle { get; set; }

        public bool AllowAlternativeAuthentication { get; set; }
    }

    public class FingerprintAuthenticationResult
    {
        public bool Authenticated => Status == FingerprintAuthenticationResultStatus.Succeeded;

        public FingerprintAuthenticationResultStatus Status { get; set; }

        public string ErrorMessage { get; set; }
    }

    public interface IFingerprint
    {
        Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);

        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default);
    }

    /// <summary>Asks the platform only when a sensor is available; otherwise answers NotAvailable.</summary>
    public abstract class FingerprintImplementationBase : IFingerprint
    {
        public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default)
        {
            var availability = await GetAvailabilityAsync(authRequestConfig.AllowAlternativeAuthentication).ConfigureAwait(false);
            if (availability != FingerprintAvailability.Available)
                return new FingerprintAuthenticationResult
                {
                    Status = availability == FingerprintAvailability.Denied
                        ? FingerprintAuthenticationResultStatus.Denied
                        : FingerprintAuthenticationResultStatus.NotAvailable,
                    ErrorMessage = availability.ToString()
                };
            return await NativeAuthenticateAsync(authRequestConfig, cancellationToken).ConfigureAwait(false);
        }

        public abstract Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false);

        public abstract Task<AuthenticationType> GetAuthenticationTypeAsync();

        protected abstract Task<FingerprintAuthenticationResult> NativeAuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken);
    }
}

namespace Plugin.Fingerprint
{
    /// <summary>The implementation of a device without a fingerprint sensor.</summary>
    public class FingerprintImplementation : FingerprintImplementationBase
    {
        public override Task<FingerprintAvailability> GetAvailabilityAsync(bool allowAlternativeAuthentication = false)
            => Task.FromResult(FingerprintAvailability.NoSensor);

        public override Task<AuthenticationType> GetAuthenticationTypeAsync()
            => Task.FromResult(AuthenticationType.None);

        protected override Task<FingerprintAuthenticationResult> NativeAuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken)
            => Task.FromResult(new FingerprintAuthenticationResult { Status = FingerprintAuthenticationResultStatus.NotAvailable });
    }
}

namespace Plugin.Fingerprint
{
    using System;
    using Android.App;

    public static class CrossFingerprint
    {
        private static Func<Activity> _activityResolver;

        /// <summary>The activity a biometric prompt is shown over, as the resolver gives it.</summary>
        public static Activity CurrentActivity => _activityResolver?.Invoke();

        public static void SetCurrentActivityResolver(Func<Activity> resolver) => _activityResolver = resolver;
    }
}
