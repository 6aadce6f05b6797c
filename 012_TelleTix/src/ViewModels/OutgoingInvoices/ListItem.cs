/*
 * Represents one outgoing invoice as a row in the list, keeping the source invoice for navigation
 * and copying. The constructor precomputes the icon, the local date text and the state image. The
 * title and details text are produced on demand through delegates over the same invoice. Tapping a
 * row opens the Details view for its Id, with a pseudo purse made from SystemId and the issuer
 * purse. The context menu copies the invoice through NavigationHelper.CopyInvoice.
 */
using System;
using App.Core;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Models;
using TelleTix.ViewModels.OutgoingInvoices;
using Xamarin.Forms;
using Resx;
using TelleTix;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Core.Model;
using System.Threading.Tasks;
using Api.Portable.Core;
using Api.Core.Core;
using TalvoTor.Api.Core.PseudoPurses;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    public class ListItem : DetailsListItemBase
    {
        public long Id { get; set; }
        public int SystemId { get; set; }
        public int State { get; set; }
        public DateTime IssueDate { get; set; }

        public TalvoTorWebModelsInvoice Item { get; set; }

        public ListItem(TalvoTorWebModelsInvoice p)
        {
            var date = p.IssueDate;
            Id = p.Id;
            SystemId = p.SystemId;
            Item = p;

            ImagePath = ImageExtensions.GetCorrIcon(p.CorrWmid);
            DateText = date.LocalPrettify();
            IssueDate = date;
            // State is stored as an int and takes part in Equals, so the same invoice with a
            // changed state compares unequal.
            State = (int)p.State;
            StatusImage = p.GetStateIcon();

            FormattedTextFunc = () => p.GetCorrListItemTitle();

            FormattedDetailsFunc = () => p.GetCorrListItemDetails();

            AddContextAction(new MenuItem
            {
                Text = SR.OutgoingInvoice_List_Copy,
                IconImageSource = ImageHelper.Toolbar.Redo,
                Command = NavigationHelper.CopyInvoice,
                CommandParameter = p
            });
        }

        protected override Task Navigate()
        {
            return Navigation.PushAsync<OutgoingInvoices.Details>((vm, page) => 
            {
                vm.Id = Id;
                // The Details view reads Id and PseudoPurse in its LoadData, so both are set here
                // in the push initializer.
                vm.PseudoPurse = new PseudoPurseId(SystemId, Item.IssuerPurse);
            });
        }

        /// <summary>
        /// Сравнивает по полям Id, State и SystemId
        /// </summary>
        public override bool Equals(object obj)
        {
            // Any object that is not a ListItem, including null, is unequal.
            var p = obj as ListItem;
            if (p == null)
            {
                return false;
            }
            
            return Id == p.Id
                && State == p.State
                && SystemId == p.SystemId
            ;
        }

        /// <summary>
        /// Заглушка-переопределение, т.к. переопределили Equals и ReSharper требуется наличие переопределения для GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals, since equal items always share it.
            return 0;
        }
    }
}
