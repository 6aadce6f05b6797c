/*
 * Two-button confirmation popup. No completes the inherited result with an empty ConfirmResult,
 * and Yes with whatever CreateSuccessResult returns, which subclasses override to add their own
 * data.
 */
using System;
using App.Core.Controls;
using App.Core.Popup;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Core.Controls
{
    public class TelleTixPopupConfirmationPage : TelleTixAlertPage
    {
        protected virtual ConfirmResult CreateSuccessResult()
        {
            return new ConfirmResult(true);
        }
        
        /// <summary>
        /// Leaves the layout empty for subclasses that build their own content.
        /// </summary>
        protected TelleTixPopupConfirmationPage(){}
        
        /// <summary>
        /// Closes the popup from code as if Yes had been tapped. Because it is async void, callers
        /// cannot await it, and after ConfigureAwait(false) the result may be set off the UI
        /// thread.
        /// </summary>
        public async void Accept()
        {
            _setResultOnDisappearing = false;

            await CloseAllPopup().ConfigureAwait(false);
            Tcs.TrySetResult(CreateSuccessResult());
        }
        
        
        public TelleTixPopupConfirmationPage(string text, string no = null, string yes = null)
        {
            _layout.Children.Add(CreateLbl(text));

            var btnStack = new HorizontalStack { HorizontalOptions = LayoutOptions.End };
            btnStack.SetSpacing(15);
            btnStack.Add(CreateBtn(Color.Transparent, no ?? SR.No, () => Tcs.TrySetResult(new ConfirmResult()))
            );


            btnStack.Add(CreateBtn(Color.Transparent, yes ?? SR.Yes, () => Tcs.TrySetResult(CreateSuccessResult()))
            );
            _layout.Children.Add(btnStack);
        }
    }
}
