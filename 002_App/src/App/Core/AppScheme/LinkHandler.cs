/*
 * Handle filters a link by its event source, then delegates to the subclass's HandleImpl; any
 * exception becomes a false result.
 */
namespace App.Core.AppScheme
{
	using System;
	using System.Linq;
	using System.Threading.Tasks;
	using App.Core.IncomingEvents;
	using TelleTix.Core.Ioc;
	using TelleTix.Core.Mvvm;

	public abstract class LinkHandler
	{
		protected virtual EventSource[] GetSupportedSources()
		{
			return new[]
			{
				EventSource.InAppLink,
				EventSource.Camera,
				EventSource.DeepLink,
				EventSource.Nfc,
				// A launcher shortcut's link (QuaritroAppModel)
				EventSource.Other
			};
		}

		protected abstract Task<bool> HandleImpl(LinkData url);

		protected ViewModelNavigation Navigation => Resolver.Resolve<ViewModelNavigation>();

		public async Task<bool> Handle(LinkData url)
		{
			try
			{
				// Subclasses narrow the accepted sources by overriding GetSupportedSources, as the
				// copy handler does.
				if (!GetSupportedSources().Contains(url.Src))
				{
					return false;
				}

				return await HandleImpl(url).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}

			return false;
		}

		protected decimal ParseAmountFromCents(string sum)
		{
			// Parses with the current culture and divides by 100, so "1250" becomes 12.50; a
			// non-numeric string throws.
			return decimal.Parse(sum) / 100;
		}
	}
}
