/*
 * A notification row shown as an incoming message, with the sender and local time as title and the
 * text with its code in bold. Its single action button depends on the notification's age. If
 * sending to the site is allowed and under 10 minutes have passed, the button pushes an answer and
 * then switches to the copy-code button. Otherwise the copy-code button is shown when a code
 * exists and under 20 minutes have passed, or no button at all. Context actions copy the text or
 * delete the notification after a confirmation, and a tap opens Details.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using App.Utils.Extensions;
using TelleTix.Core.Dialogs;
using System.Windows.Input;
using TelleTix.Extensions;
using TalvoTorModel = IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using Resx;
using TelleTix.Models.Notifications;

namespace TelleTix.ViewModels.Notifications
{
    public class ListItem : global::App.ViewModels.DialogMessage
    {
        /// <summary>
        /// Both windows are counted from Created and compared with DateTime.UtcNow.
        /// </summary>
        private static readonly TimeSpan CodeValidity = TimeSpan.FromMinutes(20);
        private static readonly TimeSpan SendToSiteValidity = TimeSpan.FromMinutes(10);
        private bool isNew;
        public bool IsNew
        {
            get
            {
                return isNew;
            }
            set
            {
                SetProperty(ref isNew, value);
            }
        }
        public TalvoTorModel.TalvoTorWebModelsNotificationsNotificationModel Item { get; set; }
        public List<NotificationButton> Buttons { get; set; }
        public NotificationButton _button;
        public NotificationButton Button
        {
            get { return _button; }
            set { SetProperty(ref _button, value); }
        }
        public ListItem(TalvoTorModel.TalvoTorWebModelsNotificationsNotificationModel n, ListModel dao, double fs) :
            base(fs)
        {
            IsIncome = true;
            Title = n.Sender + ", " + n.Created.LocalPrettify();
            ImagePath = n.GetIcon();
            Item = n;

            var Text = n.Text?.Trim();
            this.Text = Text.WrapCodeWithBold(n.Code);

            // Example: created at 12:00 UTC, at 12:07 the push button is shown, and at 12:11 the
            // copy-code rule decides instead.
            if (n.CanSendToSite && n.Created.Add(SendToSiteValidity) > DateTime.UtcNow)
            {
                Button = new NotificationButton(SR.Notifications_List_PushAnswer, new ApiCallCommand(async () =>
                {
                    await dao.PushAnswer(Item.Id).ConfigureAwait(true);
                    UserDialogsHelper.Toast(SR.Notifications_List_AnswerPushed);
                    // Once the answer is pushed, the row shows the copy-code button or no button
                    // in its place.
                    AddCopyCodeBtn();
                }));
            }
            else
            {
                AddCopyCodeBtn();
            }
            IsNew = n.IsNew;
            var list = new List<MenuItem>
                {
                    new MenuItem
                    {
                        Text = SR.Chat_Copy,
                        IconImageSource = CommonImageHelper.Toolbar.Copy,
                        Command = new Command(() =>
                        {
                            // Copies the whole original text, not the trimmed one with bold
                            // markup.
                            Resolver.Resolve<IClipboardService>().CopyToClipboard(n.Text);
                        })
                    },
                    new MenuItem
                    {
                        Text = SR.Notifications_List_Delete,
                        IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                        IsDestructive = true,
                        Command = new ApiCallCommand(async () =>
                        {
                            // The delete runs only if the user confirms.
                            if (await UserDialogsHelper.Confirm(
                                    SR.Notifications_List_DoYouReallyWantToDelete).ConfigureAwait(true))
                            {
                                await dao.Delete(Item.Id).ConfigureAwait(true);
                            }
                        })
                    }
                };
            AddContextAction(list);
        }

        /// <summary>
        /// A tap on the row opens the notification's details.
        /// </summary>
        protected override System.Threading.Tasks.Task Navigate()
        {
            return Navigation.PushAsync<Details>((v, page) =>
            {
                v.Id = Item.Id;
                v.Item = Item;
            });
        }

        private void AddCopyCodeBtn()
        {
            if (!string.IsNullOrEmpty(Item.Code) &&
                Item.Created.Add(CodeValidity) > DateTime.UtcNow)
            {
                Button = new NotificationButton(SR.Notifications_List_CopyCode,
                    new Command(() =>
                    {
                        Resolver.Resolve<IClipboardService>().CopyToClipboard(Item.Code);
                        UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, Item.Code));
                    }));
            }
            else
            {
                Button = null;
            }
        }

        /// <summary>
        /// Rows are equal only when both the Id and IsNew match, so a change in read state makes
        /// two rows with the same Id unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            //Should be the same class
            var c = obj as ListItem;
            return Item.Id == c?.Item.Id &&
                IsNew == c?.IsNew;
        }

        /// <summary>
        /// Every row returns the same hash code, so hash-based collections rely on Equals alone.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }

    public class NotificationButton
    {
        public NotificationButton(string text, ICommand c)
        {
            Text = text;
            Command = c;
        }
        public string Text { get; set; }
        public ICommand Command { get; set; }
    }
}
