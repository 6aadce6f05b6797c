/*
 * Shows one pseudo-purse as a list of detail fields and offers three actions on it: issue an
 * invoice, send to a purse, and archive. The Purse property must be set before LoadData runs and
 * before any action is used, because the fields and every command read it. LoadData rebuilds the
 * field rows from Purse on each call and adds the archive toolbar item at most once. The archive
 * command asks for confirmation, calls the API delete, and then pops this page, first removing a
 * pseudo-purse history page if that is the previous page.
 */
using System.Threading.Tasks;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Model;
using static TelleTix.ImageHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Purses.Details
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class PpDetailsViewModel : DetailsViewModelBase
    {
        #region Fields

        /// <summary>
        /// This is the archive command, and its can-execute test is !_isDeleting, so every change
        /// to that flag must be followed by ChangeCanExecute.
        /// </summary>
        private readonly Command _deleteCommand;
        private bool _isDeleting;
        /// <summary>
        /// This is kept so that repeated LoadData calls find the existing button and do not add a
        /// second one.
        /// </summary>
        private ToolbarItem _deleteToolbarItem;

        #endregion

        #region Properties

        public TalvoTorWebModelsPursesPseudoPurse Purse { get; set; }

        #endregion

		#region Ctor

		public PpDetailsViewModel(QuaritroUserModel user)
		{
			UseCached = true;

			Title = SR.Purse_Details_Title;

			//+
			AddFabMenuItem(SR.Purse_Details_Topup_IssueInvoice, Actions.SendInvoice,
				new Command(async () => await Navigation.PushAsync<OutgoingInvoices.Create>((t, p) => t.DataSource = new CreateInvoiceDataSource
				{
					Purse = Purse.PurseName,
					SystemId = Purse.SystemId
				}).ConfigureAwait(false)));
			//-
			AddFabMenuItem(SR.Purse_Details_Send_ToPurse, Actions.SendWm,
				new Command(async () => await Navigation.PushAsync<WmToPurse.Index>((t, p) => t.DataSource = new WmToPurseDataSource(Purse.PurseName))
					.ConfigureAwait(false)));

			// The flag is raised only after the user confirms. The finally block clears it even
			// when the delete or the navigation throws, so the button comes back after a failure.
			_deleteCommand = new ApiCallCommand(this, async () =>
			{
				try
				{
					if (await Dialogs.Confirm(
	                        string.Format(SR.Purse_Details_DoYouReallyWantToArchiveTemplate, Purse.PurseName)).ConfigureAwait(true))
					{
						_isDeleting = true;
						_deleteCommand.ChangeCanExecute();
						await user.Purses.PseudoPurses.Delete(Purse.SystemId, Purse.PurseName).ConfigureAwait(true);
						Dialogs.Toast(SR.Purse_Details_ArchiveSuccess);
						// When the page below is a PpDetailsHistoryViewModel, it is removed first,
						// so the pop goes to the page beneath it rather than to that history.
						if (Navigation.Previous is PpDetailsHistoryViewModel)
							await Navigation.RemoveAsync(Navigation.Previous).ConfigureAwait(true);
						await Navigation.PopAsync().ConfigureAwait(true);
					}
				}
				finally
				{
						_isDeleting = false;
						_deleteCommand.ChangeCanExecute();

				}
			}, o => !_isDeleting);
		}

        #endregion

        #region Overrides

        protected override Task LoadData(Api.Core.ApiRequestMode mode)
		{
			// The rows are cleared first so that a reload replaces them instead of appending
			// duplicates.
			Fields.Clear();
            var p = Purse;

            Fields.Add(new ImageField(p.GetIcon(), SR.Purse_Details_Number, p.PurseName, true, true) { WrapImage = true });

			Fields.Add(new DetailsField(SR.Purse_Details_Amount, p.Amount.Format(), true, false));

			Fields.Add(new DetailsField(SR.Purse_Details_Name, p.Notes.ReplaceNewLineWithSpace(), true, false));

			Fields.Add(new DetailsField(SR.Purse_Details_Currency, p.Currency, true, false));


			// Attributes may be null. Each attribute adds a row, and its Value is used when
			// ValueString is null.
			if (p.Attributes != null)
				foreach (TalvoTorWebModelsPursesPseudoPurseAttribute a in p.Attributes)
					Fields.Add(new DetailsField(a.NameString, a.ValueString ?? a.Value, true, false));



			// The item is added only when CanDelete is true and no item exists yet. It holds the
			// shared _deleteCommand.
			if (p.CanDelete)
				if (_deleteToolbarItem == null)
				{
					_deleteToolbarItem = new ToolbarItem
					{
						Text = SR.Purse_Details_Archive,
						IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                        Command = _deleteCommand
                        
                    };
                    ToolbarItems.Add(_deleteToolbarItem);
                }
            // All the work above is synchronous, so a completed task is returned.
            return Task.CompletedTask;
        }

		#endregion
	}
}
