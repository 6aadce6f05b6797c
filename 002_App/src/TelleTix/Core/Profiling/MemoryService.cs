/*
 * Reports only managed figures: heap size, per-generation collection counts and processor count.
 * Native fields stay zero unless a subclass overrides these members.
 */
using System;

namespace TelleTix.Core.Profiling
{
	public class MemoryService : IMemoryService
	{
		public virtual MemoryInfo GetInfo()
		{
			return new MemoryInfo
			{
				GcTotalMemory = System.GC.GetTotalMemory(false),
				GcGen0 = System.GC.CollectionCount(0),
				GcGen1 = System.GC.CollectionCount(1),
				GcGen2 = System.GC.CollectionCount(2),
				ProcessorCount = Environment.ProcessorCount
			};
		}

		public virtual bool NativeStatsAvailable()
		{
			return false;
		}

		public virtual void GC()
		{
			// First a forced, compacting collection of every generation, then a generation-0
			// collection, then a wait for pending finalizers.
			System.GC.Collect(System.GC.MaxGeneration, GCCollectionMode.Forced, false, true);
			System.GC.Collect(0);
			System.GC.WaitForPendingFinalizers();
		}
	}
}
