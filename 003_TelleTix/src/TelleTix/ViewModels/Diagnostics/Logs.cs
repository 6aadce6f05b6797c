/*
 * Lists the lines of one log file and lets the user choose which file from the files in the log
 * folder. The constructor builds the picker entries and picks a default file. SetupModel hands
 * that file to the model for the first load. After data is initiated, each picker change sets
 * Model.FileName and runs a refresh. A toolbar button mails the selected file along with device
 * details, and each line can be copied from its context menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DynamicData.Binding;
using App.Core.DevicePlatform;
using App.Core.Logging;
using App.Core.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using TelleTix.Models;
using TelleTix.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Diagnostics
{
	public class LogListItem : ListItemBase
	{
		public LogListItem(string text)
		{
			Text = text;

			// The clipboard service is resolved each time the action runs, and the row's text is
			// captured for copying.
			var copy = new MenuItem
			{
				Text = Resx.SR.TextCell_Copy,
				Command = new Command(() => Resolver.Resolve<IClipboardService>().CopyToClipboard(text)),
				IconImageSource = CommonImageHelper.Toolbar.Copy
			};
			AddContextAction(copy);
		}
	}

	[RegisterViewAttribite(typeof(global::App.Pages.Diagnostics.Logs))]
	public class Logs
			: ListViewModelBase<LogListItem, LogsModel>
	{
		private readonly ILogServiceFactory _lf;
		private List<PickerItem> _filterValues;
		private PickerItem _filterValue;

		public List<PickerItem> FilterValues
		{
			get => _filterValues;
			private set => SetProperty(ref _filterValues, value);
		}
		public PickerItem FilterValue
		{
			get => _filterValue;
			set => SetProperty(ref _filterValue, value);
		}
		public Logs(IDevicePlatform device, AppModel model, ILogServiceFactory lf) : base(true, false)
		{
			_lf = lf;
			Title = "Logs";

			// Each full path from the log folder becomes a picker item, for example a file log.txt
			// gives Text "log" with the full path as Value.
			FilterValues = Directory.GetFiles(_lf.GetLogsFolder())
				.Select(x => new
				{
					FullPath = x,
					FileName = Path.GetFileNameWithoutExtension(x)
				})
				.Select(x => new PickerItem
				{
					Text = x.FileName,
					Value = x.FullPath
				})
				.Where(x => !string.IsNullOrEmpty(x.Value)).ToList();

			// Picks the first file whose name starts with "log", else the first file, else null
			// when the folder is empty. The file order comes from Directory.GetFiles.
			FilterValue = FilterValues.FirstOrDefault(x => x.Text.StartsWith("log")) ?? FilterValues.FirstOrDefault();

			AddToolbarItem(0, "Send email", CommonImageHelper.Toolbar.SendMessage, new Command(() =>
			{
				// With no file selected (an empty logs folder) the mail goes without an attachment.
				var attach = FilterValue?.Value;
				// A missing selection or user adds empty text to the subject rather than failing.
				var subject = "Logs '" + FilterValue?.Text + "' from " + model.CurrentUser?.UserName;

				var body = new StringBuilder();
				body.AppendLine("Manufacturer: " + DeviceInfo.Manufacturer);
				body.AppendLine("Model: " + device.GetDeviceModel());
				body.AppendLine("Platform: " + device.GetPlatform());
				body.AppendLine("OsVersion: " + DeviceInfo.VersionString);
				body.AppendLine("AppVersion: " + device.GetVersion());

				// The selected file's full path is passed as the attachment.
				device.SendEmail("support@mail.example", subject, body.ToString(), attach);
			}));
			ShowAllFabMenuItems = true;
		}

		protected override void BindModel()
		{
			// Each model item becomes a LogListItem, so every row gets the copy action.
			SetSourceItems(
				Model.Items
					.Connect()
					.MyTransform(p => new LogListItem(p))
			);

			this.WhenValueChanged(x => x.FilterValue)
				.MyObserveOnDispatcher()
				.Subscribe(x =>
				{
					// Changes made before the first load are ignored; SetupModel already passes
					// the initial file to the model.
					if (!DataInitiated)
						return;
					if (FilterValue == null)
						return;

					// The file name must be set before the refresh so that the reload reads the
					// new file.
					Model.FileName = FilterValue.Value;
					RefreshCommand.Execute(null);
				});
			base.BindModel();
		}
		protected override void SetupModel()
		{
			// The file name is only set when a file is selected, which means at least one file in the logs folder.
			if (FilterValue != null)
				Model.FileName = FilterValue.Value;
			base.SetupModel();
		}
	}
}
