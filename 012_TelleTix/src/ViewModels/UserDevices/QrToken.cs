/*
 * Shows a QR code for a token fetched for the given user, counts down its lifetime on screen, and
 * closes the page when the time runs out or the server reports the token invalid. LoadData fetches
 * the token, sets its link as the QR value, then starts two background loops. Both loops share the
 * _polling flag, so clearing it stops both. It is cleared by the countdown reaching zero, by an
 * invalid status, or by detaching the page.
 */
using System;
using System.Threading.Tasks;
using App.Core;
using App.Core.Exceptions;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;
using TelleTix.ViewModels.QrCode;
using TelleTix.Views.UserDevices;
using TalvoTor.Api.Requests.UserDevices;
using Xamarin.Forms;
using static IO.Swagger.Model.TalvoTorWebModelsUserDevicesQrTokenStateModel;

namespace TelleTix.ViewModels.UserDevices
{
    [RegisterViewAttribite(typeof(Views.UserDevices.QrToken))]
    public class QrToken : QrCodeViewModel
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// LoadData sets this before starting either loop, and both loops read it.
        /// </summary>
        private TalvoTorWebModelsUserDevicesQrTokenModel _qr = null;

        private string _validity;
        public string Validity
        {
            get { return _validity; }
            set { this.SetProperty(ref this._validity, value); }
        }

        /// <summary>
        /// Starts true so the loops run as soon as LoadData starts them.
        /// </summary>
        private bool _polling = true;
        public QrToken(QuaritroUserModel user, IScreenBrightnessService s) : base (s)
        {
            this._user = user;
            Title = Resx.SR.UserDevices_QrToken_Title;
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var qr = await _user.Execute(new GetQrTokenRequest(), false);

            this._qr = qr;

            this.Value = qr.Link;
            this.Comment = Resx.SR.UserDevices_QrToken_QrComment;

            StartValidityTimer();
            StartStatusTimer();
        }

        private void SetValidity(double ms)
        {
            // A negative value is clamped, so the text never goes below 0.0. For example, 1500 ms
            // shows as 1.5.
            if (ms < 0)
                ms = 0;

            // Validity is a bound property, so the update runs on the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                this.Validity = string.Format("{0} {1:0.0} {2}", Resx.SR.UserDevices_QrToken_QrValidFor, ms / 1000, Resx.SR.Chat_VideoCall_Seconds);
            });
        }

        public override void OnDetached()
        {
            base.OnDetached();
            _polling = false;
        }

        private void StartValidityTimer()
        {
            // For example, LifeTimeSeconds 30 gives 30000 ms, which is about 429 steps of 70 ms.
            int lifetime = this._qr.LifeTimeSeconds * 1000;

            SetValidity(lifetime);

            int tick= 70;

            Task.Run(async () =>
            {
                while (_polling)
                {
                    SetValidity(lifetime);

                    // The last pass shows 0.0 with lifetime at or below zero and then ends the
                    // loop. Leaving the loop removes the page.
                    _polling = lifetime > 0 ;

                    lifetime -= tick;

                    if (_polling)
                        await Task.Delay(tick).ConfigureAwait(false);
                }

                RemoveSelf();
            });
        }

        private void RemoveSelf()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await this.Navigation.RemoveAsync(this, false).ConfigureAwait(false);
            });
        }

        private void StartStatusTimer()
        {
            int tick = 1500;

            Task.Run(async () =>
            {
                while (_polling)
                {
                    // Wrap lets API errors be skipped, and a null status keeps the loop polling.
                    var status = await ApiExceptionIgnoreTaskHelper.Wrap(_user.Execute(new GetQrTokenStateRequest(this._qr.StateToken), false)).ConfigureAwait(false);

                    // Only an explicit IsValid of false closes the page early.
                    if (status is not null && status.IsValid == false)
                    {
                        _polling = false;
                        RemoveSelf();
                    }
                    if (_polling)
                        await Task.Delay(tick).ConfigureAwait(false);
                }
            });
        }
    }
}
