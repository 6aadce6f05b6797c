/*
 * Drives a correspondent's profile page. It exposes bindable properties for the identifier, nick,
 * avatar, Bl/Tl figures and financial summary, plus commands that open chat, transfer, history and
 * other pages, and an action list that gets rebuilt. The constructor wires commands and toolbar
 * items that read Wmid only when they run, so Wmid can be set after construction but must be set
 * before use. LoadData fetches the user, correspondent list, authorizations, common correspondents
 * and financial events together, then the file parts, then the links, and copies the results into
 * the bindable properties. The nested FinancialRelationshipData turns the financial relationship
 * model into display strings and an income/outgo percentage split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Api.Core;
using Api.Portable.Core;
using App.Core.Exceptions;
using App.Core.DevicePlatform;
using App.Core.Model;
using App.Core.Serialization;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.ViewModels.AuthRequest;
using TelleTix.ViewModels.CommonCorrespondents;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Transactions;
using TelleTix.ViewModels.WmDebt;
using TelleTix.ViewModels.WmDebt.Tender;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Pages;
using TelleTix.Pages.Correspondents;
using Xamarin.Forms;
using TalvoTor.Api.Core.WmFiles;
using Ioc = TelleTix.Core.Ioc;
using Color = Xamarin.Forms.Color;
using Command = Xamarin.Forms.Command;

namespace TelleTix.ViewModels.Correspondents.Details;

[RegisterViewAttribite(typeof(Profile))]
public class ProfileV2 : DataViewModelBase
{
    #region backing fields

    private string wmid;
    private Color blTlColor;
    private int bl;
    private string _blTlText;
    private int tl;

    #endregion backing fields

    /// <summary>
    /// Identifier of the correspondent being shown. Every command, toolbar action and load below
    /// reads it at run time, so it must be set before LoadData or any command runs.
    /// </summary>
    public string Wmid
    {
        get => wmid;
        set => SetProperty(ref wmid, value);
    }

    public Color BlTlColor
    {
        get => blTlColor;
        set => SetProperty(ref blTlColor, value);
    }

    public int Bl
    {
        get => bl;
        set => SetProperty(ref bl, value);
    }

    public string BlTlText
    {
        get => _blTlText;
        set => SetProperty(ref _blTlText, value);
    }

    public int Tl
    {
        get => tl;
        set => SetProperty(ref tl, value);
    }

    /// <summary>
    /// Becomes true once a load finds any file part visible, and stays false until the first load
    /// finishes.
    /// </summary>
    private bool _showFiles;

    public bool ShowFiles
    {
        get => _showFiles;
        set => SetProperty(ref _showFiles, value);
    }

    /// <summary>
    /// Assigned once in the constructor. Each command resolves its services and reads Wmid and Nick
    /// when it is executed, not when it is created.
    /// </summary>
    public System.Windows.Input.ICommand EventsCommand { get; set; }
    public System.Windows.Input.ICommand PassportCommand { get; set; }
    public System.Windows.Input.ICommand TransHistoryCommand { get; set; }
    public System.Windows.Input.ICommand ChatCommand { get; set; }
    public System.Windows.Input.ICommand SendWmCommand { get; set; }
    public System.Windows.Input.ICommand ThirdCommand { get; set; }

    private ICommand _copyWmidCommand;
    public ICommand CopyWmidCommand
    {
        get => _copyWmidCommand;
        set => SetProperty(ref _copyWmidCommand, value);
    }

    private ICommand _viewAvatarCommand;
    public ICommand ViewAvatarCommand
    {
        get => _viewAvatarCommand;
        set => SetProperty(ref _viewAvatarCommand, value);
    }

    private string nick;
    public string Nick
    {
        get => nick;
        set => SetProperty(ref nick, value);
    }

    private ImageSource avatar;

    public ImageSource Avatar
    {
        get => avatar;
        set => SetProperty(ref avatar, value);
    }

    /// <summary>
    /// Sets the title image to the correspondent's large icon when visible is true, or clears it
    /// with null.
    /// </summary>
    public void UpdateAvatar(bool visible)
    {
        TitleViewImage = visible ? ImageExtensions.GetCorrBigIcon(Wmid) : null;
    }

    /// <summary>
    /// Account whose correspondents, user lookups, files and financial data back every load and
    /// action here.
    /// </summary>
    private readonly QuaritroUserModel _user;

    public ObservableCollectionExtendedFast<ActionListItem> Actions { get; }

    public ObservableCollectionExtendedFast<FilesPart> FilesParts { get; }
    public LinksPart LinksPart { get; set; }
    private FinancialRelationshipData _fr;

    public FinancialRelationshipData FinancialRelations
    {
        get => _fr;
        set => SetProperty(ref _fr, value);
    }

    /// <summary>
    /// Whether the correspondent was in the list when Actions was last rebuilt; null means the list
    /// has not been built yet.
    /// </summary>
    private bool? _isCorr;

    /// <summary>
    /// Builds the commands, toolbar items, the three file parts and the links part; nothing is
    /// loaded here.
    /// </summary>
    public ProfileV2(QuaritroUserModel user, IDevicePlatform quaritro)
    {
        UseCached = true;
        AllowBackgroundPreload = false;

        _user = user;
        Icon = "assets/all/tabs/tabs_id_card.png";
        CopyWmidCommand = new Command(() =>
        {
            var clipboard = Ioc.Resolver.Resolve<IClipboardService>();
            var t = Wmid;
            clipboard.CopyToClipboard(t);
            UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, t));
        });

        EventsCommand = new Command(() =>
        {
            var link = $"https://events.example/user/{Wmid}/";

            var platform = Ioc.Resolver.Resolve<IAppInfo>();

            platform.OpenUri(link);
        });

        PassportCommand = new Command(() =>
        {
            var link = $"{SR.Correspondent_Details_UrlPassport}{Wmid}";

            var platform = Ioc.Resolver.Resolve<IAppInfo>();

            platform.OpenUri(link);
        });

        ChatCommand = new Command(async () => await Navigation.PushAsync<ChatIndexType>((t, p) =>
            t.DataSource = new ChatInitDataSource(Wmid)));

        SendWmCommand = new Command(async () => await Navigation.PushAsync<WmToPurse.Index>((t, p) =>
            t.DataSource = new WmToPurseDataSource {CorrWmid = Wmid}));

        TransHistoryCommand = new Command(async () => await Navigation.PushAsync<Transactions.AllListViewModel>((t, p) =>
        {
            t.Wmid = Wmid;
            t.Nick = Nick;
        }));

        ThirdCommand = new Command(async () =>
            await Navigation.PushAsync<Root>((t, p) => { t.Wmid = Wmid; }));


        // Opens the image viewer on the icon URL requested with "Original", titled by Nick or,
        // before a nick is known, by Wmid.
        ViewAvatarCommand = new Command(async () => 
        {
            var url = ImageExtensions.GetCorrIconUrl(Wmid, "Original");
            await Navigation.PushAsync<ImageViewModel>((vm, p) =>
            {
                vm.Source = url;
                vm.Title = Nick ?? Wmid;
            });
        });



        // The audio call entry is always added, while the video entry below is added only when the
        // platform reports a camera. Both pass the user, Wmid and Nick, and a boolean that is true
        // for audio.
        AddToolbarItem(SR.Correspondent_Details_AudioCall, "assets/all/toolbar/toolbar_audio.png", new ApiCallCommand(async () => await WmVideoRoomViewModel.OpenRoom(user, Wmid, true, Nick).ConfigureAwait(false)));
        if (quaritro.IsCameraAvailable())
            AddToolbarItem(SR.Correspondent_Details_VideoCall, "assets/all/toolbar/toolbar_video.png", new ApiCallCommand(async () => await 
                WmVideoRoomViewModel.OpenRoom(user, Wmid, false, Nick).ConfigureAwait(false)));

        // Three file parts split the history by type filter: media, documents (the Word, Excel and
        // Pdf flags combined) and everything else. Each part gets this view model as its parent.
        var fps = new ObservableCollectionExtendedFast<FilesPart>();

        fps.Add(new FilesPart(_user, this, FileTypeFilters.Media, SR.Correspondent_Details_History_Media));
        fps.Add(new FilesPart(_user, this, FileTypeFilters.Word | FileTypeFilters.Excel | FileTypeFilters.Pdf, SR.Correspondent_Details_History_Documents));
        fps.Add(new FilesPart(_user, this, FileTypeFilters.Other, SR.Correspondent_Details_History_Files));

        FilesParts = fps;

        LinksPart = new LinksPart(_user, this, SR.Correspondent_Details_History_Links);

        Actions = new();
    }

    /// <summary>
    /// Runs in three awaited stages and then fills the properties; task results are read only after
    /// all stages finish.
    /// </summary>
    protected override async Task LoadData(ApiRequestMode mode)
    {
        // The forced mode reaches only the user, correspondent list and authorization loads;
        // files, links, events and common correspondents fall back to Default.
        var m = mode == ApiRequestMode.Refresh ? ApiRequestMode.Default : mode;

        // Avatar is assigned before any awaits, so it is set even if a later load throws.
        Avatar = ImageExtensions.GetCorrBigIcon(Wmid);

        var t1 = _user.Correspondents.Load(mode);
        var u = _user.GetUser(wmid);
        var c = _user.Correspondents.GetCorrAuthorizations(Wmid).Get(mode);

        var commonCorrs = _user.GetCommonCorrespondents(Wmid);

        // Select is lazy, so the file loads do not start here. They start when Task.WhenAll
        // enumerates them below, after the first batch has finished.
        var fileLoads = FilesParts.Select(x => x.Load(m));

        // The links load starts at once and runs alongside the first batch.
        var linksLoad = LinksPart.Load(m);

        var eventsLoad = _user.CaldeTor.FinancialRelationship(Wmid).Get(m).Wrap();

        // ReSharper disable once NotDisposedResource
        var t = new[] {t1, u.Load(mode), eventsLoad, commonCorrs.Load(m), c};

        await Task.WhenAll(t).ConfigureAwait(true);

        await Task.WhenAll(fileLoads).ConfigureAwait(true);

        await Task.WhenAll(linksLoad).ConfigureAwait(true);

        // Last-seen text comes from the activity date converted to local time; with no date, the
        // previous text stays.
        if (u.Data.LastActivityDate.HasValue)
            TitleViewDetails = u.Data.LastActivityDate.Value.ToLocalTime().LastSeenPrettify();

        // FinancialRelations is replaced only when the events result exists and has at least one
        // inbound or outbound transaction. An empty or null result leaves the old summary in
        // place.
        var f = eventsLoad.Result;
        if (f != null && (f.Inbound?.Count > 0 || f.Outbound?.Count > 0))
        {
            var n = new FinancialRelationshipData(_user.UserName, Wmid, f);
            if (n != FinancialRelations)
            {
                FinancialRelations = n;
            }
        }

        ShowFiles = FilesParts.Any(x => x.Visible);

        // The nick prefers the name saved in the correspondent list, then the user data's nick,
        // then Wmid itself.
        var corr = _user.Correspondents.Items.FirstOrDefault(x => x.Wmid == Wmid);
        Nick = corr?.Nick ?? u.Data.GetNick() ?? Wmid;

        Bl = u.Data.BL;
        Tl = u.Data.TL;

        BlTlColor = QuaritroStyling.GetBlColor(u.Data.GetCreditLevel());
        // For example, Bl 5 and Tl 12 give "BL: 5   TL: 12".
        BlTlText = $"BL: {Bl}   TL: {Tl}";

        var isCorr = corr != null;



        Title = Nick;

        // Actions and the bottom button are rebuilt only on the first load or when membership in
        // the correspondent list changes. Refreshes that keep the same status keep the existing
        // items.
        if (!_isCorr.HasValue || (_isCorr != isCorr))
        {
            _isCorr = isCorr;

            Actions.Clear();
            List<ActionListItem> acts = new();

            // A non-correspondent gets a floating button that opens Edit for this Wmid; a
            // correspondent gets none.
            if (!isCorr)
            {
                BottomFloatingField = new TelleTixButtonField(SR.Correspondent_Details_AddToCorrespondents,
                    new Command(async () => await Navigation.PushAsync<Edit>((v, page) => { v.Wmid = Wmid; })));
            }
            else
            {
                BottomFloatingField = null;
            }

            // The authorizations task finished in the first batch, so reading Result does not
            // block here.
            var ta = c.Result;

            // The authorization request action appears when the correspondent is not in the list
            // or when the permissions lack SendAuthorizationRequest.
            if (!ta.IsInCorrespondentList || !((UserPermissions)ta.Permissions).HasFlag(UserPermissions.SendAuthorizationRequest))
                acts.Add(new ActionListItem(SR.Correspondent_Details_Send_AuthorizationRequest, ImageHelper.Actions.AuthorizationRequest,
                new Command(async () => await Navigation.PushAsync<AuthRequest.Index>((v, page) => v.Wmid = Wmid))));

            acts.Add(new ActionListItem(SR.Correspondent_Details_Send_Invoice, ImageHelper.Actions.SendInvoice,
                new Command(async () => await Navigation.PushAsync<OutgoingInvoices.Create>((t, p) => t.DataSource = new CreateInvoiceDataSource(Wmid)))));

            acts.Add(new ActionListItem(SR.Correspondent_Details_Send_AskForALoan, ImageHelper.Actions.DebtRequestCorr,
                new Command(async () => await Navigation.PushAsync<WmDebt.Tender.Create>((t, p) => t.Wmid = Wmid))));

            acts.Add(new ActionListItem(SR.Correspondent_Details_TrustLimits, ImageHelper.Actions.Debt,
                new Command(async () => await Navigation.PushAsync<CorrDebtLines>((t, p) => t.Wmid = Wmid))));

            // Edit, Permissions and Remove appear only for correspondents, and the common
            // correspondents entry appears only when that collection had items.
            if (isCorr)
                acts.Add(new ActionListItem(SR.Correspondent_Details_Edit, ImageHelper.Actions.Edit,
                    new Command(async () => await Navigation.PushAsync<Edit>((v, page) => { v.Wmid = Wmid; }))));

            if (isCorr)
                acts.Add(new ActionListItem(SR.Correspondent_Details_Permissions_Title, ImageHelper.Actions.Permissions,
                    new Command(async () => await Navigation.PushAsync<Permissions>((t, p) => t.Wmid = Wmid))));

            acts.Add(new ActionListItem(SR.Correspondent_Details_CaldeTor_Feed, ImageHelper.Actions.CaldeTor_Feed,
                new Command(async () => await Navigation.PushAsync<FeedViewModel>((t, p) =>
                {
                    t.Wmid = Wmid;
                }))));

            if (commonCorrs.Count > 0)
                acts.Add(new ActionListItem(SR.Correspondent_Details_CommonCorrs, "assets/all/toolbar/toolbar_common_corrs.png",
                    new Command(async () => await Navigation.PushAsync<CommonCorrsModel>((v, page) => { v.Wmid = Wmid; }))));

            if (isCorr)
                acts.Add(new ActionListItem(SR.Correspondent_Details_Remove, ImageHelper.Actions.DeleteCorr, new ApiCallCommand(async () =>
                {
                    // Removal asks for confirmation first, and DoRefresh is awaited after Delete
                    // completes. A load that no longer finds Wmid in the list flips isCorr, which
                    // rebuilds the actions and brings back the add button.
                    var confirmed = await UserDialogsHelper.Confirm(string.Format(SR.Correspondent_List_DeleteConfirmationTemplate,
                        Wmid)).ConfigureAwait(true);
                    if (confirmed)
                    {
                        await _user.Correspondents.Delete(Wmid).ConfigureAwait(true);
                        await DoRefresh().ConfigureAwait(false);
                    }
                })));

            // Items are collected first and then added with one AddRange after the Clear.
            Actions.AddRange(acts);
        }

    }



    /// <summary>
    /// Two profiles match when both are ProfileV2 with the same Wmid; any other type compares
    /// unequal.
    /// </summary>
    public override bool IsEqual(ViewModelBase obj)
    {
        return obj is ProfileV2 m ? m.Wmid == Wmid : false;
    }

    /// <summary>
    /// Display-ready summary of money received from and sent to the correspondent, with transaction
    /// counts, the last transaction date and a percentage split.
    /// </summary>
    public class FinancialRelationshipData
    {
        public string Income { get; set; }
        public string Outgo { get; set; }

        public string IncomeCount { get; set; }
        public string OutgoCount { get; set; }

        public double OutgoPercent { get; set; }
        public double IncomePercent { get; set; }

        public string LastTransDateStr { get; set; }

        public ImageSource CorrAvatar { get; set; }
        public ImageSource MyAvatar { get; set; }

        /// <summary>
        /// Every instance returns the same hash, so hashed lookups always fall through to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equality compares only the two amount strings and the two count strings; avatars,
        /// percentages and the date are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is not FinancialRelationshipData m) return false;
            return Income == m.Income && Outgo == m.Outgo && IncomeCount == m.IncomeCount && OutgoCount == m.OutgoCount;
        }

        /// <summary>
        /// Passes the count to GetCountText, which chooses among three resource strings.
        /// </summary>
        private static string GetTransCountText(int x) =>
            x.GetCountText(SR.Correspondent_Details_FinancialRelationship_Transaction,
                    SR.Correspondent_Details_FinancialRelationship_2Transactions,
                    SR.Correspondent_Details_FinancialRelationship_Transactions);

        public FinancialRelationshipData(string userwmid, string corrWmid, TalvoTorWebModelsCaldeTorFinancialRelationshipModel model)
        {
            MyAvatar = ImageExtensions.GetCorrIcon(userwmid);
            CorrAvatar = ImageExtensions.GetCorrIcon(corrWmid);

            // A missing direction counts as zero transactions.
            var incomeCount = model.Inbound?.Count ?? 0;
            var outgoCount = model.Outbound?.Count ?? 0;

            // An amount is shown when it is positive, or when it is zero with at least one
            // transaction. A null side or a negative amount leaves the string null, and the guard
            // means Currency is read only when that side exists.
            if (model.Inbound?.Amount > 0 || (model.Inbound?.Amount == 0 && incomeCount > 0))
                Income = $"~{model.Inbound?.Amount:0.##} {model.Inbound.Currency}";

            if (model.Outbound?.Amount > 0 || (model.Outbound?.Amount == 0 && outgoCount > 0))
                Outgo = $"~{model.Outbound?.Amount:0.##} {model.Outbound.Currency}";

            // Count texts are filled only for counts above zero and otherwise stay null.
            if (incomeCount > 0)
                IncomeCount = GetTransCountText(incomeCount);

            if (outgoCount > 0)
                OutgoCount = GetTransCountText(outgoCount);

            var incomeDateLast = model.Inbound?.DateLast;
            var outgoDateLast = model.Outbound?.DateLast;

            // Takes the later of the two last dates, and the outbound date wins a tie. When only
            // one side has a date, that date is used; with neither, no date text is produced.
            DateTime? recentDate;
            if (incomeDateLast.HasValue && outgoDateLast.HasValue)
            {
                if (incomeDateLast.Value > outgoDateLast.Value) recentDate = incomeDateLast;
                else recentDate = outgoDateLast;
            }
            else recentDate = outgoDateLast ?? incomeDateLast;


            if (recentDate.HasValue)
            {
                // Date and time are formatted with the current thread culture's short patterns and
                // joined after the resource label and a colon.
                var date = recentDate.Value.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern);
                var time = recentDate.Value.ToString(Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortTimePattern);
                LastTransDateStr = SR.Correspondent_Details_FinancialRelationship_Transactions_Last + ": " + date + " " + time;
            }

            // The income share is truncated to a whole percent and outgo gets the rest. For
            // example, inbound 50 with outbound 0 gives 100 and 0, and a zero total gives 50 and
            // 50.
            var sum = (model.Inbound?.Amount ?? 0) + (model.Outbound?.Amount ?? 0);
            var income = sum == 0 ? 0 : (int)((model.Inbound?.Amount ?? 0) / sum * 100);
            if (sum == 0)
                income = 50;
            IncomePercent = income;
            OutgoPercent = 100 - income;
        }
    }
}
