/*
 * Holds one process-wide initialization context in a static property. Running a context just waits
 * on its queue, which a subclass must assign first.
 */
using System.Threading.Tasks;
using App.Core.Settings;

namespace TelleTix.Core.Initialization
{
	public static class AppInitManager
	{
		public static InitContext Context { get; set; }

		public static void Clear()
		{
			Context = null;
		}
	}

	public abstract class InitContext
	{
		protected InitQueue Queue { get; set; }

		public ICommonClientSettings ClientSettings { get; set; }

		public Task Execute()
		{
			return Queue.Wait();
		}
	}
}
