/*
 * A form view model for composing a new event, made of a notes text area, an optional location row
 * and a list of attachment rows. The toolbar attach button opens an action sheet. Its choices
 * either add files from the camera, the gallery or the file picker to the public Files list with a
 * matching row, or fetch the current position into _geoData. LoadData copies GroupName, Text and
 * any pre-filled Files into the form and then enables it. SubmitAction uploads each file in turn,
 * creates the event with the returned ids, opens the discussion for the created event and removes
 * this page from navigation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Fonts;
using App.Core.Validation;
using IO.Swagger.Model;
using Plugin.Media.Abstractions;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.Core.Popup;
using Xamarin.Forms;
using App.Core.Dialogs;
using App.Core.Extensions;
using App.Core.FilePicker;
using App.Core.Geolocation;
using App.Utils;
using Resx;
using TelleTix.Core;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Model;
using TelleTix.Core.Tracking;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views.CaldeTor;
using TalvoTor.Api.Core.CaldeTor;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.Helpers;

namespace TelleTix.ViewModels.CaldeTor
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class CreateEvent : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly IPermissions _permissions;
		private readonly IGeolocator _geo;
		/// <summary>
		/// Public so callers can fill it before LoadData runs. Each entry gets a row in
		/// _attachments, and tapping that row's cancel icon removes both the entry and the row.
		/// </summary>
		public readonly List<FileShareIncomingEvent.FileData> Files = new List<FileShareIncomingEvent.FileData>();
		/// <summary>
		/// Null means the event is created without a location. The location action sets it, and the
		/// cancel icon on _geoField clears it.
		/// </summary>
		private TalvoTorWebModelsCaldeTorPostEventGeoFormModel _geoData;
		private string groupName;
		private readonly ImageOneRowTextDisplayField _geoField;

		public string GroupId { get; set; }

		public string GroupName
		{
			get => groupName;
			set => SetProperty(ref groupName, value);
		}
		public string Text { get; set; }
		private readonly TextAreaField _notes;
		private readonly CompositeFormPart _attachments;

		public CreateEvent(QuaritroUserModel user, IPermissions permissions, IGeolocator geo)
		{
			_user = user;
			_permissions = permissions;
			_geo = geo;
			Title = SR.CaldeTor_CreateEvent_Title;

			_notes = new TextAreaField { Height = 200, Label = SR.CaldeTor_CreateEvent_Text };
			_notes.SetValidator(new StringValidator(SR.Validation_IncorrectValue));
			AddField(_notes);

			_geoField = new ImageOneRowTextDisplayField
			{
				Value = SR.CaldeTor_CreateEvent_YourLocation,
				Source = ImageHelper.Actions.Location,
				Visible = false,
				RightImageSource = ImageHelper.Icons.Cancel.AsStreamImageSource()
			};
			// Clearing _geoData here makes SubmitAction send Geo as null, so hiding the row and
			// dropping the position always go together.
			_geoField.RightImageTap = new Command(() =>
			{
				_geoData = null;
				_geoField.Visible = false;
				_geoField.Details = null;
			});
			AddField(_geoField);

			_attachments = new CompositeFormPart {Padding = 0};
			AddField(_attachments);

			// The form stays disabled until LoadData finishes and calls EnableForm.
			DisableForm();

			AddToolbarItem(
				SR.CaldeTor_CreateEvent_Attach,
				"assets/all/toolbar/toolbar_attach.png",
				new Command(async () =>
				{
					var popup = Resolver.Resolve<ITelleTixPopupDialogs>();
					var media = Resolver.Resolve<IMedia>();

					var items = new List<DetailsListItemBase>();
					if (media.IsCameraAvailable && media.IsTakePhotoSupported)
					{
						items.Add(new ActionListItem(SR.Chat_AttachmentType_Photo, ImageHelper.Actions.Photo, async () =>
						{
							await AddFile(() => Resolver.Resolve<IMedia>().TakePhoto(CameraDevice.Rear)).ConfigureAwait(false);
						}));
					}
					if (media.IsPickPhotoSupported)
					{
						items.Add(new ActionListItem(SR.Chat_AttachmentType_ImageOrVideo, ImageHelper.Files.Image, async () =>
						{
							await AddFile(() => Resolver.Resolve<IMedia>().PickImageOrVideo()).ConfigureAwait(false);
						}));
					}
					items.Add(new ActionListItem(SR.Chat_AttachmentType_File, ImageHelper.Files.Default, async () =>
					{
						await AddFile(() => Resolver.Resolve<IFilePicker>().PickFilesWithPermissions()).ConfigureAwait(false);
					}));
					items.Add(new ActionListItem(SR.Chat_AttachmentType_Location, ImageHelper.Actions.Location, async () =>
					{
						// Dismissing the loading dialog cancels this token. The checks after each
						// await then throw OperationCanceledException, and the empty catch below
						// turns that into a silent exit.
						var cts = new CancellationTokenSource();
						var progress = Dialogs.Loading(SR.Chat_Checkin_DeterminingLocation, () =>
						{
							cts.Cancel(false);
						});

						try
						{
							var l = await _permissions.CheckAnyLocationPermission(SR.Settings_CheckIn_LocationPermissonReason, SR.Settings_CheckIn_LocationDenied).ConfigureAwait(true);
							// A refused permission shows a toast and returns before the loading
							// dialog is ever shown.
							if (l == false)
							{
								Dialogs.ToastError(SR.Chat_Checkin_LocationPermissionRequired, 2000);
								return;
							}

							progress.Show();
							var ct = cts.Token;
							ct.ThrowIfCancellationRequested();
							// The checks before and after this await stop the flow if the user
							// dismissed the dialog while the position was being fetched.
							var loc = await _geo.GetLocationIfGranted(15000, ct).ConfigureAwait(true);
							ct.ThrowIfCancellationRequested();
							if (loc == null)
							{
								LogHelper.Checkin.Info(this, "failed to get position, location is null");
								Dialogs.ToastError(SR.Settings_CheckIn_FailedToGetYourPosition, 2000);
								return;
							}

							var address = await loc.TryGetAddress().ConfigureAwait(true);
							ct.ThrowIfCancellationRequested();
							progress.Hide();

							// A missing accuracy value is sent as 0.
							_geoData = new TalvoTorWebModelsCaldeTorPostEventGeoFormModel((decimal) loc.Latitude, (decimal) loc.Longitude, (decimal) (loc.Accuracy ?? 0));
							_geoField.Details = address;
							_geoField.Visible = true;
						}
						catch (OperationCanceledException)
						{
						}
						catch (ApiCallException)
						{
							// API call errors are passed on to the caller. Any other failure is
							// logged and shown as a toast instead.
							throw;
						}
						catch (Exception err)
						{
							LogHelper.Checkin.Exception(this, err);
							Dialogs.ToastError(SR.Settings_CheckIn_FailedToGetYourPosition, 2000);
						}
						finally
						{
							// Runs on every path, including the early returns, so the loading
							// dialog never stays on screen.
							progress.Hide();
						}
					}));

					await popup.BottomActionSheet(items, title: SR.Chat_AttachmentType_Select).ConfigureAwait(false);
				}));

		}

		/// <summary>
		/// This overload is for pickers that return several files. A null or empty result adds
		/// nothing. If reading one file throws, the loop stops and a toast is shown, but files
		/// added before the failure stay in Files with their rows.
		/// </summary>
		private async Task AddFile(Func<Task<List<FileData>>> f)
		{
			try
			{
				var res = await f();
				if (res != null && res.Count > 0)
				{
					foreach (var file in res)
					{
						// The opened stream is kept in FileData and read again at upload, and its
						// Length becomes the size shown on the row.
						var stream = await file.GetStream();
						var data = new FileShareIncomingEvent.FileData(stream)
						{
							Name = file.FileName,
							Size = stream.Length
						};
						Files.Add(data);
						await AddFileField(data);
					}
				}
			}
			catch (Exception err)
			{
				Tracker.Report(err);
				Core.Dialogs.UserDialogsHelper.ToastError(SR.Files_Upload_CommonReadError);
			}
		}
		/// <summary>
		/// This overload is for sources that return a single file, such as the camera or the
		/// gallery. A null result, for example a cancelled pick, adds nothing.
		/// </summary>
		private async Task AddFile(Func<Task<FileData>> f)
		{
			try
			{
				var res = await f();
				if (res != null)
				{
					var stream = await res.GetStream();
					var data = new FileShareIncomingEvent.FileData(stream)
					{
						Name = res.FileName,
						Size = stream.Length
					};
					Files.Add(data);
					await AddFileField(data);
				}
			}
			catch (Exception err)
			{
				Tracker.Report(err);
				Core.Dialogs.UserDialogsHelper.ToastError(SR.Files_Upload_CommonReadError);
			}
		}
		/// <summary>
		/// Builds one attachment row. Images get a thumbnail, and other files get an icon chosen
		/// from the file name.
		/// </summary>
		private async Task AddFileField(FileShareIncomingEvent.FileData f)
		{
			ImageSource icon;

			if (f.IsImage())
			{
				// making mem stream because DisplayField is quite bad/buggy
				var ms = new MemoryStream();
				// The image is copied into a memory buffer, and the original stream is rewound so
				// the upload in SubmitAction reads it from the start.
				await f.File.CopyToAsync(ms);
				f.File.Seek(0, System.IO.SeekOrigin.Begin);
				var src = new StreamImageSource
				{
					Stream = async ct =>
					{
						// Each request for the image gets a fresh, rewound copy of the buffer, so
						// repeated loads never share a read position.
						ms.Seek(0, SeekOrigin.Begin);
						var resultStream = new MemoryStream();
						await ms.CopyToAsync(resultStream).ConfigureAwait(false);
						resultStream.Seek(0, SeekOrigin.Begin);
						return resultStream;
					}
				};
				icon = src.FullSizeWhitBg().AddClass("aspect-fill");
			}
			else
			{
				icon = ImageExtensions.GetIconFromFileName(f.Name);
			}

			// Declared before it is assigned so that the tap command below can refer to its own
			// row.
			ImageOneRowTextDisplayField field = null;
			field = new ImageOneRowTextDisplayField
			{
				Value = f.Name,
				Details = f.Size.Sizify(),
				Source = icon,
				RightImageSource = ImageHelper.Icons.Cancel.AsStreamImageSource()
			};
			// Removes the file and its row together, so Files and the visible attachments stay in
			// step.
			field.RightImageTap = new Command(() =>
			{
				Files.Remove(f);
				_attachments.Fields.Remove(field);
			});

			_attachments.AddField(field);
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			if (!string.IsNullOrEmpty(GroupName))
			{
				Title = GroupName;
			}
			if (!string.IsNullOrEmpty(Text))
			{
				_notes.Value = Text;
			}

			// Adds rows for files placed in Files before the page loaded, since those never went
			// through AddFile.
			if (Files.Count > 0)
			{
				foreach (var f in Files)
				{
					await AddFileField(f).ConfigureAwait(true);
				}
			}
			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			var model = new TalvoTorWebModelsCaldeTorCreateEventModel(_notes.Value)
			{
				Group = GroupId,
				Geo = _geoData,
			};
			var uploader = Resolver.Resolve<IFileUploader>();
			if (Files.Count > 0)
			{
				var l = new List<string>();
				foreach (var f in Files)
				{
					// Uploads run one after another. If one upload throws, the loop stops and
					// CreateEvent is never called.
					var upload = await uploader.UploadForEvents(f.Name, f.File, f.Size).ConfigureAwait(true);
					l.Add(upload.Item.Id);
				}

				model.Files = l;
			}

			var res = await _user.CaldeTor.CreateEvent(model).ConfigureAwait(true);
			await Navigation.PushAsync<DiscussionViewModel>((v, page) =>
			{
				var item = new FeedEvent(res);
				v.Item = item;
				if (!string.IsNullOrEmpty(item.DiscussionTitle))
				{
					v.Title = item.DiscussionTitle;
				}
			}).ConfigureAwait(true);
			// This page is removed after the discussion page is pushed, so going back from the
			// discussion skips this form.
			await Navigation.RemoveAsync<CreateEvent>(this).ConfigureAwait(false);
		}
	}
}
