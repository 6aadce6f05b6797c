/*
 * Routes an incoming link to the first in-app handler that accepts it, and OpenInApp returns false
 * when none does.
 */
using System.Threading.Tasks;
using App.Core.AppScheme;
using TelleTix.ViewModels.QrCode;

namespace TelleTix.Core
{
	public class QuaritroAppLinkHelper : IAppLinkHelper
	{
		private static readonly WmAuthOuterLinkHandler AuthHandler = new WmAuthOuterLinkHandler();

		/// <summary>
		/// Order matters: handlers are asked top to bottom and the first to return true wins, so
		/// AuthHandler, last here, is tried only if all others refuse.
		/// </summary>
		private static readonly LinkHandler[] Handlers = new LinkHandler[] {
			new EnumSchemeLinkHandler(),
			new QuaritroAppSchemeLinkHandler(),
			new WmFileFileLinkHandler(),
			new WmFilesFolderLinkHandler(),
			new WmFilesCorrLinkHandler(),
			new CaldeTorGroupLinkHandler(),
			new CaldeTorCommentLinkHandler(),
			new WmDebtCreditLineLinkHandler(),
			new WmDebtCreditLinkHandler(),
			new WmVideoRoomLinkHandler(),
			new TelepayContractorLinkHandler(),
			// site
			new AppAuthLinkHandler(),
			new SbpLinkHandler(),
			new WmMerchantLinkHandler(),
			new CopySchemeLinkHandler(),
			AuthHandler,
		};
		
		public async Task< bool > OpenInApp( LinkData data )
		{
			foreach( var handler in Handlers )
			{
				// ConfigureAwait(true) resumes on the caller's context before the next handler is
				// tried.
				if( await handler.Handle( data ).ConfigureAwait( true ) )
				{
					return true;
				}
			}

			return false;
		}

		public Task<bool> OpenWithAuth(LinkData data)
		{
			return AuthHandler.Handle(data);
		}
	}
}
