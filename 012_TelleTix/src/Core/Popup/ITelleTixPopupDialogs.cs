/*
 * Extends the base popup dialogs with a confirm prompt, bottom sheets for item lists, tiles, pages
 * and a QR code, and an SMS notification alert. It also adds single-line and multi-line text input
 * sheets, which take a maximum length and a validation rule and return a string or null.
 */
using App.Core.Popup;
using App.Core.Validation;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Models.Notifications;
using TelleTix.ViewModels;

namespace TelleTix.Core.Popup
{
	public interface ITelleTixPopupDialogs : global::App.Core.Popup.IPopupDialogs
	{
		Task<ConfirmResult> Confirm(ConfirmConfig cfg);

		Task BottomActionSheet(IEnumerable<DetailsListItemBase> items, string title);

		Task BottomTiles(IEnumerable<DetailsListItemBase> items, string title);

		Task BottomPage(BottomSheetPage page);

		Task PushSmsAlert(NotificationViewModel pn);

		Task BottomActionQrCode(string qrcode, string label, string title, ButtonField? btn = null);

		Task<string?> BottomOneInputPage(
			string submti,
			string label,
			string title,
			string val,
			int maxlen,
			ValidationRule<string?> validator);

		Task<string?> BottomEditorPage(string submti, string label, string title, string val, int maxlen, ValidationRule<string?> validator);
	}
}
