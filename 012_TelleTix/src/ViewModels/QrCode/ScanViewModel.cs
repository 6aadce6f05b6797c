/*
 * Drives the scan page: each scanned text goes to the handlers in array order until one returns
 * true, and every scan is written to the user's journal with its text and outcome. A handled scan
 * stops scanning and closes the page. An unhandled one shows the text with an option to copy it,
 * then resumes analysis after one second.
 */
using App.Core;
using App.Core.AppScheme;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.Views.QrCode;
using TalvoTor.Api.Core.Journal;

namespace TelleTix.ViewModels.QrCode
{
	[RegisterViewAttribite(typeof(TelleTixQrCodeScanPage))]
	public class ScanViewModel : ScanViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly BarCodeHandler[] _handlers;

		public ScanViewModel(Core.Mvvm.ViewModelNavigation nav,
			IAppLinkHelper app,
			QuaritroUserModel user) : base()
		{
			_user = user;

			// Order sets precedence, since the first handler that returns true ends the search.
			_handlers = new BarCodeHandler[]
			{
				new MgtsBarCodeHandler(nav),
				new MgtsQrCodeHandler(nav),
				new RostelecomQrCodeHandler(nav),
				new GkuBarCodeHandler(nav),
				new GkuQrCodeHandler(nav),
				new MosEnergoSbytQrCodeHandler(nav),
				new MosEnergoSbytBarCodeHandler(nav),
				new PropertyTaxPd4CodeHandler(nav),
				new PropertyTaxBarCodeHandler(nav),
				new PropertyTaxAztecCodeHandler(nav),
				new GibddFinesBarCodeHandler(nav),
				new GibddFinesQrCodeHandler(nav),
				new FreeFormQrCodeHandler(nav),
				new CryptoWithdrawQrCodeHandler(nav),
				new SmartlockQrCodeHandler(nav),
				new WmidQrCodeHandler(),
				new PurseQrCodeHandler(nav),
				new DefaultBarCodeHandler(app),
			};
			TextRegexes = new[]
			{
				// ReSharper disable once IdentifierTypo
				@"^[ZRXGULVKYEBCDHPFTS]\d{12}$",
				@"^\d{12}$"
			};
		}

		protected override async Task HandleScannedText(string text)
		{
			// Analysis stays off until this scan is resolved, and only the unhandled path turns it
			// back on.
			IsAnalyzing = false;
			var handled = false;
			foreach (var handler in _handlers)
			{
				try
				{
					// A handler that throws is treated like one that declined, and the next
					// handler is tried.
					if (await handler.Handle(text))
					{
						handled = true;
						break;
					}
				}
				catch (Exception)
				{
				}
			}

			_user.WriteJournal(JournalTypes.Checkpoint, new Dictionary<string, string>
			{
				{ "handled", handled.ToString() },
				{ "text", text },
			});

			if (handled)
			{
				IsScanning = false;
				await Navigation.RemoveAsync(this).ConfigureAwait(false);
			}
			else
			{
				if (await Dialogs.Confirm(text, Resx.SR.Alert_Confirm_Cancel, Resx.SR.MainMenu_CopyToClipboard))
				{
					Resolver.Resolve<IClipboardService>().CopyToClipboard(text);
				}				
				await Task.Delay(1000);
				IsAnalyzing = true;				
			}
		}
	}
}
