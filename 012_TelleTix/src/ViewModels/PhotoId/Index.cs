using System.Threading.Tasks;
using Api.Core;
using Plugin.Media.Abstractions;
using Resx;
using TalvoTor.Api.Core.FormalPassport;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.PhotoId
{
	/// <summary>
	/// Uploads the photo of the user holding their ID to the passport: the photo is taken or
	/// picked, "How to do it?" shows the sample, and sending uploads it as the photo ID document.
	/// A device that can neither take nor pick a photo is told so.
	/// </summary>
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : FormViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly IMedia _media;
		private readonly ImageDisplayField _sample;
		private ImagePicker _image;

		public Index(QuaritroUserModel user, IMedia media)
		{
			_user = user;
			_media = media;
			Title = SR.PhotoId_Hint;

			_sample = new ImageDisplayField { Source = ImageHelper.Passport.PhotoIdSample, Height = 200 };
			AddField(new TappableLabelField
			{
				Value = SR.PhotoId_HowToDoIt,
				TapCommand = new Command(() =>
				{
					if (!FormContains(_sample))
						AddField(_sample, 1);
				})
			});
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			if (_image != null)
				return;

			if (!(_media.IsCameraAvailable && _media.IsTakePhotoSupported || _media.IsPickPhotoSupported))
			{
				DisableForm();
				await Dialogs.Alert(SR.PhotoId_FailedToFindImageSource).ConfigureAwait(false);
				return;
			}

			_image = new ImagePicker(_media) { Label = SR.PhotoId_Hint };
			AddField(_image);
		}

		protected override async Task SubmitAction()
		{
			if (_image?.Bytes == null)
			{
				await Dialogs.Alert(SR.PhotoId_Hint).ConfigureAwait(true);
				EnableForm();
				return;
			}

			await _user.UserPassport.UploadDocument(_image.Bytes, _image.FileName ?? "photoid.jpg", UploadDocumentType.PhotoId).ConfigureAwait(true);
			UserDialogsHelper.Toast(SR.PhotoId_UploadSuccess);
			await GetSuccessCallback().ConfigureAwait(true);
			await Navigation.RemoveAsync(this).ConfigureAwait(false);
		}
	}
}
