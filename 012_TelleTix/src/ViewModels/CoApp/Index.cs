using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using App.Core.DevicePlatform;
using App.Core.Model;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CoApp
{
    /// <summary>
    /// Pairing with a companion app (a quaritro://app2appinit link): the link is sent to the
    /// server, which returns what the app asks for; the user confirms it, and the companion app is
    /// opened at the address the completed pairing returns.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly IDevicePlatform _device;

        /// <summary>
        /// The whole link that opened the screen.
        /// </summary>
        public string Url { get; set; }

        public Index(QuaritroUserModel user, AppModel model, IDevicePlatform device)
            : base(user.Confirmation, model)
        {
            _user = user;
            _device = device;
            Title = SR.AppAuth_Index_Title;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var details = await _user.CoApp.Initiate(Url).ConfigureAwait(true);

            ClearFields();
            foreach (var item in details.Items)
            {
                AddField(item.GetField());
            }
            AddField(Confirmation);

            OperationId = details.OperationId;
            ConfirmationMethods = (ConfirmationMethods)details.ConfirmationMethods;
            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            var res = await _user.CoApp.Complete(OperationId).ConfigureAwait(true);
            await Navigation.RemoveAsync(this).ConfigureAwait(true);

            if (!string.IsNullOrEmpty(res?.Url))
            {
                _device.OpenUri(res.Url);
            }
        }
    }
}
