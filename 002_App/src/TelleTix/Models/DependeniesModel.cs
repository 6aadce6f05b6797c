/*
 * Loads three groups of data sources. Required ones fail Load if they fail. Not-required ones have
 * their outcome absorbed by a continuation, so their failure never faults Load. Lazy ones are
 * started on a pool thread and not awaited, so Load can finish before they do.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;

namespace TelleTix.Models
{
	public class DependeniesModel : Model
	{
		private readonly List<ILoadableData> _dependenies = new List<ILoadableData>();
		private readonly List<ILoadableData> _notRequiredDependenies = new List<ILoadableData>();

		private readonly List<ILoadableData> _lazyDependenies = new List<ILoadableData>();

		public override Task Load(ApiRequestMode mode)
		{
			return Task.Run(() =>
			{
				var notRequired = _notRequiredDependenies.Select(x => x.Load(mode).ContinueWith(t =>
				{
					if (t.Status != TaskStatus.RanToCompletion)
						if (t.Exception != null)
						{
						}
				}));
				// Select is deferred, so the required and not-required loads start only when
				// Task.WhenAll enumerates the union below, after the lazy work item is queued.
				var required = _dependenies.Select(x => x.Load(mode));
				if (_lazyDependenies.Count > 0)
				{
					ThreadPool.QueueUserWorkItem(s =>
					{
						foreach (var lazyDependen in _lazyDependenies)
							lazyDependen.Load(mode).ContinueWith(d =>
							{
								if (d.Status != TaskStatus.RanToCompletion)
									if (d.Exception != null)
									{
									}
							});
					});
				}

				// Task.Run unwraps this inner task, so Load completes only when every required and
				// not-required load has finished.
				return Task.WhenAll(notRequired.Union(required));
			});
		}


		/// <summary>
		/// The lists are read on a pool thread during Load, so add dependencies before calling it.
		/// </summary>
		public void AddDeps(params ILoadableData[] deps)
		{
			_dependenies.AddRange(deps);
		}

		public void AddNotRequiredDeps(params ILoadableData[] deps)
		{
			_notRequiredDependenies.AddRange(deps);
		}

		public void AddLazyDeps(params ILoadableData[] deps)
		{
			_lazyDependenies.AddRange(deps);
		}
	}
}
