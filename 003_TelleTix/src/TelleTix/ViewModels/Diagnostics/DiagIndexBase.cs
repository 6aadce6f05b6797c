/*
 * Base for diagnostic screens that build a grouped list of tappable entries, each either running
 * an action or opening another view model's page.
 */
using App.Core.Settings;
using DynamicData;
using Xamarin.Forms;
using ViewModel = TelleTix.Core.Mvvm.ViewModel;

namespace TelleTix.ViewModels.Diagnostics
{
	public abstract class DiagIndexBase : TileMethodsActions
	{
		#region Construction

		protected DiagIndexBase(ICommonClientSettings sett) : base(sett)
		{

		}
		#endregion

		protected void AddItem(string text, string group, System.Action a, Xamarin.Forms.ImageSource image = null)
		{
			// Grouping is switched on with every entry, so any screen using these helpers shows
			// its items by group.
			ForceGrouping = true;
			SourceItems.Add(new ActionListItem
			{
				Text = text,
				NavigateCommand = new Command(a),
				Group = group,
				ImagePath = image
			});
		}

		protected void AddItem<T>(string text, string group, Xamarin.Forms.ImageSource image = null) where T : ViewModel
		{
			// Each tap pushes a new page for view model T.
			AddItem(text, group, async () => await Navigation.PushAsync<T>(), image);
		}
	}
}
