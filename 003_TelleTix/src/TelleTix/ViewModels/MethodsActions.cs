/*
 * An ActionsBase list with a blank title and no tile toggle.
 */
using System.Reactive.Linq;
using App.Core.Settings;
using DynamicData;
using TelleTix.Extensions;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	public class MethodsActions : ActionsBase
	{
		public MethodsActions( ) : base()
		{
		}
	}
}
