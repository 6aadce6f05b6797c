/*
 * Shows the user's automated loan tender offers as a list, and tapping an offer opens its form.
 * The list is fed from the user's shared AutomateTenders collection, which is also added as a
 * dependency of the page model. After a load that is not cache-only, the page may put another page
 * in its own place: the requirements page when the tender item has requirements, or the offer form
 * when exactly one offer exists.
 */
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using Resx;
using TelleTix.Cells;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.ViewModels.WmDebt.Tender;
using App.Core.DevicePlatform;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmDebt.AutomateLoan
{
	[RegisterViewAttribite(typeof(ListPage<TelleTixAvatarThreeRowTemplateSelector>))]
	public class AutomateTenders : ListViewModelBase<AutomateTendersListItem, DependeniesModel>
	{
		private readonly QuaritroUserModel _user;
		private readonly IAppInfo _app;

		public AutomateTenders(QuaritroUserModel user, IAppInfo app) : base()
		{
			_user = user;
			_app = app;
			Title = SR.WmDebt_Tender_Offers_Title;

			Model.AddDeps(_user.WmDebt.AutomateTenders);
			ListEmptyMessage = SR.WmDebt_Tender_Index_Empty;
		}

		protected override void BindModel()
		{
			// Each tender in the shared collection is wrapped in a list item; the tap handling
			// lives in that item.
			SetSourceItems(_user.WmDebt.AutomateTenders.Connect(this)
				.MyTransform(x => new AutomateTendersListItem(x)));
			base.BindModel();
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			await base.LoadData(mode).ConfigureAwait(true);
			// Redirects are only considered when the load was not cache-only.
			if (mode != ApiRequestMode.CacheOnly)
			{
				if (_user.WmDebt.AutomateTendersItem.Data?.Requirements?.Count > 0)
				{
					await Navigation.PushAsync<Requirements>(
							(vm, p) => { vm.RequirementsItems = _user.WmDebt.AutomateTendersItem.Data.Requirements; })
						.ConfigureAwait(true);
					// Removing this page after the push leaves the new page in its place on the
					// navigation stack.
					await Navigation.RemoveAsync(this).ConfigureAwait(false);
				}
				else if (_user.WmDebt.AutomateTenders.Count == 1)
				{
					// The count check guarantees one entry, but the null test still guards the
					// redirect.
					var f = _user.WmDebt.AutomateTenders.Items.FirstOrDefault();
					if (f != null)
					{
						await new AutomateTendersListItem(f)
							.GetNavigateTask().ConfigureAwait(true);
						await Navigation.RemoveAsync(this).ConfigureAwait(false);
					}
				}
			}
		}
	}
}
