/*
 * An ActionsBase list built with client settings, so it gets the tile/list toggle and saves the
 * chosen view.
 */
using System.Reactive.Linq;
using App.Core.Settings;
using DynamicData;
using TelleTix.Extensions;
using Xamarin.Forms;
using Observable = System.Reactive.Linq.Observable;

namespace TelleTix.ViewModels
{
	public class TileMethodsActions : ActionsBase
	{
		public TileMethodsActions(ICommonClientSettings sett) : base(sett)
		{
		}
	}
}
