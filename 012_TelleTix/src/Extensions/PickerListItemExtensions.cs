/*
 * Builds PickerListItem entries from purses, correspondents and phone contacts. Each entry gets
 * display texts, a value key, and a string array holding that key plus the upper-cased name or
 * notes. An icon and the selection callback are passed too.
 */
using App.Core.Contacts;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Core.Ioc;
using ValidationResult = App.Core.Validation.ValidationResult;
using ValidationRule = App.Core.Validation.ValidationRule<string>;
using Resx;
using TelleTix.Core.Dialogs;
using TelleTix.Extensions;
using Xamarin.Forms;
using TelleTix.ViewModels;
using System;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.Extensions
{
	public static class PickerListItemExtensions
	{
		/// <summary>
		/// The second text shows the amount with two decimals: Amount 12.5, Currency "X" and purse
		/// "P" give "12.50 X - P". Line breaks in the notes become spaces.
		/// </summary>
		public static PickerListItem ToPickerItem(this TalvoTorWebModelsPursesPurse p, Action<string> onSelect) =>
			new PickerListItem(p.Notes.ReplaceNewLineWithSpace(), $"{p.Amount:F2} {p.Currency} - {p.PurseName}",
			                   p.PurseName, new[] { p.PurseName, p.Notes.ToUpperInvariant() }, p.GetIcon(), onSelect);

		public static PickerListItem ToPickerItem(this PursePickerItem p, Action<string> onSelect) =>
			new PickerListItem(p.Notes.ReplaceNewLineWithSpace(), $"{p.Amount:F2} {p.Currency} - {p.PurseName}",
			                   p.PurseName, new[] { p.PurseName, p.Notes.ToUpperInvariant() }, p.Icon, onSelect);

		public static PickerListItem ToPickerItem(this TalvoTorWebModelsCorrespondentsCorrespondent p, Action<string> onSelect) =>
			new PickerListItem(p.Nick, p.Wmid, p.Wmid, new[] { p.Wmid, p.Nick.ToUpperInvariant() }, p.GetIcon(), onSelect);

        public static PickerListItem ToPickerItem(this Contact p, string number, Action<string> onSelect)
        {
	        // A contact without a thumbnail gets the phone action icon.
	        ImageSource icon = p.PhotoUriThumbnail is null ? ImageHelper.Actions.Phone : p.PhotoUriThumbnail.FullSize();

	        // The cleaned number is the value key, and the array holds both the raw and the
	        // cleaned number along with the upper-cased name.
	        var cleanNumber = number.CleanPhoneNumber();
	        return new PickerListItem(p.Name, number, cleanNumber, new[] { number, cleanNumber, p.Name.ToUpperInvariant() },
	                                  icon, onSelect);
        }
    }
}
