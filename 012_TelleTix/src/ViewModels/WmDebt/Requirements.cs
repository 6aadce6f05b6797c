using TelleTix.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using Resx;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmDebt
{
	/// <summary>
	/// What the user must do before an automatic loan can be offered; each row opens the page
	/// that resolves it (in the app when it has an inner link).
	/// </summary>
	[RegisterViewAttribite(typeof(Views.WmDebt.Requirements))]
	public class Requirements : ListViewModelBase<ActionListItem>
	{
		private readonly SourceList<ActionListItem> _items = new SourceList<ActionListItem>();

		public List<TalvoTorWebModelsWmDebtDebtRequirement> RequirementsItems { get; set; }

		public Requirements() : base(false)
		{
			Title = SR.WmDebt_Requirements_Title;
			SetSourceItems(_items.Connect());
		}

		protected override Task LoadData(ApiRequestMode mode)
		{
			_items.Update((RequirementsItems ?? new List<TalvoTorWebModelsWmDebtDebtRequirement>())
				.Select(r => new ActionListItem(r.Text, ImageHelper.Actions.Permissions, async () =>
				{
					var url = string.IsNullOrEmpty(r.ResolutionInnerUrl) ? r.ResolutionUrl : r.ResolutionInnerUrl;
					if (!string.IsNullOrEmpty(url))
						await Core.Ioc.Resolver.Resolve<global::App.Core.DevicePlatform.IAppInfo>().OpenUri(url).ConfigureAwait(false);
				})
				{
					Details = r.Details
				}).ToList());
			IsRefreshing = false;
			return Task.CompletedTask;
		}
	}
}
