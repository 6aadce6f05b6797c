/*
 * Memory info, whether native stats are available, and a GC call.
 */
namespace TelleTix.Core.Profiling {
    public interface IMemoryService {
        MemoryInfo GetInfo();
        bool NativeStatsAvailable();
        void GC();
    }
}
