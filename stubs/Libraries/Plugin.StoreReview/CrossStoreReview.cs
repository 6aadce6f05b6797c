// Stand-in for Plugin.StoreReview: the host has no app store, so reviews are not supported.
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public interface IStoreReview
    {
        Task RequestReview(bool testMode);
    }

    public static class CrossStoreReview
    {
        public static bool IsSupported => false;

        public static IStoreReview Current { get; } = new NoStore();

        private sealed class NoStore : IStoreReview
        {
            public Task RequestReview(bool testMode) => Task.CompletedTask;
        }
    }
}
