/*
 * Holds memory, garbage collector and thread-pool figures, plus used memory and two usage ratios
 * derived from them.
 */
using App.Utils;
using MessagePack;

namespace TelleTix.Core.Profiling
{
	public class MemoryInfo
	{
		public long FreeMemory { get; set; }
		public long UsedMemory => TotalMemory - FreeMemory;
		public long MaxMemory { get; set; }
		public long TotalMemory { get; set; }

		public long GcTotalMemory { get; set; }
		public long GcGen0 { get; set; }
		public long GcGen1 { get; set; }
		public long GcGen2 { get; set; }

		public int ProcessorCount { get; set; }
		public int MaxThreads { get; set; }
		public int MinThreads { get; set; }

		public double HeapUsage()
		{
			// With total 200 and free 50, used is 150 and the ratio is 0.75. If TotalMemory is
			// zero, the double division gives NaN or infinity instead of throwing.
			return (double)UsedMemory / TotalMemory;
		}

		public double Usage()
		{
			return (double)UsedMemory / MaxMemory;
		}
	}
}
