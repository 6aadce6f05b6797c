/*
 * Fills the base memory snapshot with Java runtime heap figures and the .NET thread-pool worker
 * limits, reports native stats as available, and runs a Java collection before the base class's
 * collection.
 */
using System;
using Java.Lang;

namespace TelleTix.Core.Profiling
{
    public class AndroidMemoryService : MemoryService
    {
	    public AndroidMemoryService()
            :base()
	    {
	    }

	    public override MemoryInfo GetInfo()
	    {
		    var mi = base.GetInfo();
            
		    mi.MaxMemory = Runtime.GetRuntime().MaxMemory();
		    mi.FreeMemory = Runtime.GetRuntime().FreeMemory();
		    mi.TotalMemory = Runtime.GetRuntime().TotalMemory();

		    // Only the worker-thread counts are kept; the I/O completion-thread counts are
		    // discarded.
		    System.Threading.ThreadPool.GetMinThreads(out var worker, out var _);
            mi.MinThreads = worker;

            System.Threading.ThreadPool.GetMaxThreads(out worker, out var _);
            mi.MaxThreads = worker;

            return mi;
	    }

	    public override bool NativeStatsAvailable()
	    {
		    return true;
	    }

	    public override void GC()
	    {
		    Runtime.GetRuntime().Gc();
		    base.GC();
		    
	    }
    }
}
