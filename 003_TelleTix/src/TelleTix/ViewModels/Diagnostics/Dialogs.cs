/*
 * A diagnostics form whose constructor adds one submit button per dialog call, so alerts,
 * confirms, toasts, notifications, action sheets, progress and loading overlays and prompts can
 * each be opened by hand. Most buttons go through the static ViewModelBase.Dialogs service; the
 * two button-alert cases go through the injected IPopupDialogs instead. Buttons that await a
 * result echo it back in a toast, which is how a tester sees what the dialog returned. The form's
 * own main action is hidden and its submit does nothing, so the buttons are the page's only
 * behaviour.
 */
using System.Threading.Tasks;
using TelleTix.Pages;
using TelleTix.Controls.Models;
using Xamarin.Forms;
using App.Core.Popup;

namespace TelleTix.ViewModels.Diagnostics
{
	/// <summary>
	/// The attribute names FieldListFormPage as the page type paired with this view model.
	/// </summary>
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Dialogs : FormViewModelBase
	{
		public Dialogs(IPopupDialogs pd)
		{
			AddField(new SubmitButton
			{
				Text = "Simple alert",
				Command = new Command(async () =>
				{
					// The toast follows the awaited alert, so it only appears once the alert has
					// been dismissed.
					await ViewModelBase.Dialogs.Alert("text");
					ViewModelBase.Dialogs.Toast("alert closed", 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "long alert with url",
				Command = new Command(async () =>
				{
					// The very long text with repeated links checks how the alert lays out and
					// wraps overflowing content.
					await ViewModelBase.Dialogs.Alert("texttexttexttexttexttext text vtext vtext vtext vtext vtext vtext vtext vtext vtext v https://ya.ru text vtexttexttexttexttexttext text vtext vtext vtext vtext vtext vtext vtext vtext vtext v https://ya.ru text vtexttexttexttexttexttext text vtext vtext vtext vtext vtext vtext vtext vtext vtext v https://ya.ru text vtexttexttexttexttexttext text vtext vtext vtext vtext vtext vtext vtext vtext vtext v https://ya.ru text vtexttexttexttexttexttext text vtext vtext vtext vtext vtext vtext vtext vtext vtext v https://ya.ru text v");
					ViewModelBase.Dialogs.Toast("alert closed", 2000);
				})
			});
			// The command is synchronous and the result of pd.Alert is not awaited, so no toast
			// follows. The buttons have no commands of their own in this code.
			AddField(new SubmitButton
			{
				Text = "alert with buttons",
				Command = new Command(() => pd.Alert(new AlertViewModel {
					Text = "text",
					Buttons = new[] { new AlertButton { Text = "Copy pincode" }, new AlertButton { Text = "Activate pincode" } }
				}))
			});
			AddField(new SubmitButton
			{
				Text = "long alert with buttons",
				Command = new Command(() => pd.Alert(new AlertViewModel
				{
					Text = "Платеж выполнен успешно. \nКвитанция об оплате: 87800038\r\nПолучатель:\t\tSample Payee 10000000\r\nСумма:\t\t\t1,00 TND\r\nДата:\t\t\t07.11.2018 12:58\r\nНомер платежа:\t\t87800038\r\nПИН-код: BQ3PDMO5-BQ3PDMO5\u2062\nСерийный номер: 1000019977\nАктивировать до: 2018-05-11 00:00:00Платеж выполнен успешно. \nКвитанция об оплате: 87800038\r\nПолучатель:\t\tSample Payee 10000000\r\nСумма:\t\t\t1,00 TND\r\nДата:\t\t\t07.11.2018 12:58\r\nНомер платежа:\t\t87800038\r\nПИН-код: BQ3PDMO5-BQ3PDMO5\u2062\nСерийный номер: 1000019977\nАктивировать до: 2018-05-11 00:00:00Платеж выполнен успешно. \nКвитанция об оплате: 87800038\r\nПолучатель:\t\tSample Payee 10000000\r\nСумма:\t\t\t1,00 TND\r\nДата:\t\t\t07.11.2018 12:58\r\nНомер платежа:\t\t87800038\r\nПИН-код: BQ3PDMO5-BQ3PDMO5\u2062\nСерийный номер: 1000019977\nАктивировать до: 2018-05-11 00:00:00",
					Buttons = new[] { new AlertButton { Text = "Copy pincode" }, new AlertButton { Text = "Activate pincode" } }
				}))
			});
			AddField(new SubmitButton
			{
				Text = "confirm",
				Command = new Command(async () =>
				{
					// Whatever Confirm returns is shown as its ToString text, so both outcomes can
					// be seen.
					var res = await ViewModelBase.Dialogs.Confirm("text", "noText", "yesText");
					ViewModelBase.Dialogs.Toast(res.ToString(), 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "Toast",
				Command = new Command(() =>
				{
					ViewModelBase.Dialogs.Toast("title", 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "Multiline toast",
				Command = new Command(() =>
				{
					ViewModelBase.Dialogs.Toast("title title\ntitle title\ntitle title", 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "ToastError",
				Command = new Command(() =>
				{
					ViewModelBase.Dialogs.ToastError("title", 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "LocalNotification",
				Command = new Command(() =>
				{
					ViewModelBase.Dialogs.LocalNotification("title");
				})
			});
			AddField(new SubmitButton
			{
				Text = "ActionSheet",
				Command = new Command(async () =>
				{
					var res = await ViewModelBase.Dialogs.ActionSheet("title", "cancelText", "btn1", "btn2");
					// A null result counts as the cancel choice and is shown as "<cancel>".
					ViewModelBase.Dialogs.Toast(res ?? "<cancel>", 2000);
				})
			});
			AddField(new SubmitButton
			{
				Text = "Progress",
				Command = new Command(() =>
				{
					// The callback is empty, and nothing here hides the shown progress overlay
					// again.
					ViewModelBase.Dialogs.Progress("title", () => { /* noting*/ }).Show();
				})
			});
			AddField(new SubmitButton
			{
				Text = "Loading",
				Command = new Command(() =>
				{
					ViewModelBase.Dialogs.Loading("title", () => { /* noting*/ }).Show();
				})
			});
			AddField(new SubmitButton
			{
				Text = "Prompt",
				Command = new Command(async () =>
				{
					var res = await ViewModelBase.Dialogs.Prompt("title", "text");
					ViewModelBase.Dialogs.Toast(res ?? "<cancel>", 2000);
				})
			});

			// Hides the form's main submit action, which has nothing to do on this page.
			MainActionVisible = false;
		}

		/// <summary>
		/// Required override; the page has no submit work, so it completes at once.
		/// </summary>
		protected override Task SubmitAction()
		{
			return Task.CompletedTask;
		}
	}
}
