/*
 * Lists outgoing invoices for a pseudo-purse in the From–To range. If no Purse is set, it first
 * finds a purse from the user's pseudo-purses by System. Each Load replaces Items with the
 * returned data and copies Total and From into the paged state.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using App.Utils.Extensions;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TalvoTor.Api.Requests.OutgoingInvoices;

namespace TelleTix.Models.OutgoingInvoices
{
	public class PpListModel : PagedModel
	{
		readonly QuaritroUserModel _user;

		#region Properties
		public int System { get; set; }
		public string Purse { get; set; }
		public TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage Result { get; set; }
		public SourceList<TalvoTorWebModelsInvoice> Items { get; } = new SourceList<TalvoTorWebModelsInvoice>();

		public PpListModel(QuaritroUserModel user)
		{
			_user = user;
		}
		public override async Task Load(ApiRequestMode mode)
		{
			if (string.IsNullOrEmpty(Purse))
			{
				// Cached pseudo-purses are used when present, and the web otherwise.
				await _user.Purses.PseudoPurses.Load(ApiRequestMode.CacheElseWeb).ConfigureAwait(true);
				// Takes the first purse whose SystemId equals System. If none matches, Purse stays
				// null and is still sent in the request.
				Purse = _user.Purses.PseudoPurses.Items
					.FirstOrDefault(x => x.SystemId == System)?.PurseName;
			}

			// No page number or page size is passed, so the range alone decides what comes back.
			var request = new GetPpOutgoingInvoicesRequest(System, Purse, From, To);

			var page = await _user.Execute(request, purpose: false)
				.ConfigureAwait(true);
			Result = page;
			Total = Result.Total;
			ResultFrom = Result.From;
			Items.Update(Result.Data);
		}
		#endregion
	}
}
