/*
 * Drives the payments start screen, which has three sources of rows. With no search text, the list
 * shows fixed tiles for templates and customer bills, followed by category tiles. While the user
 * types, it shows templates and contractors that match the text. For a long digit string it also
 * asks the server which contractor owns that phone number and puts that contractor first. All rows
 * flow into one source list that BindModel connects to the view. The search command reruns
 * whenever categories change, or whenever templates or contractors change while text is entered. A
 * contacts picker, whose first entry is the user's own phone, fills the search box with the chosen
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using DynamicData;
using DynamicData.Binding;
using Resx;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;
using Xamarin.Forms;
using App.Core;
using App.Core.Contacts;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.Model;
using App.Core.Popup;
using App.Extensions;
using Api.Core.Exceptions;
using IO.Swagger.Model;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Models;
using TelleTix.Pages;
using TelleTix.ViewModels.Pay;
using TelleTix.ViewModels.Telepay.Templates;
using TelleTix.Views.Telepay;
using TalvoTor.Api.Core.Telepay;
using AvatarPayListItem = TelleTix.ViewModels.Pay.AvatarPayListItem;

namespace TelleTix.ViewModels.Telepay
{
    [RegisterViewAttribite(typeof(TelleTix.Views.Telepay.Index))]
    public class Index : ListViewModelBase<PayListItem, DependeniesModel>
    {
        private string _searchHint;
        private bool _contactsButtonVisible;
        private readonly IContactService _cs;
        private readonly QuaritroUserModel _user;
        private readonly IPermissions _permissions;

        public string SearchHint
        {
            get => _searchHint;
            set => SetProperty(ref _searchHint, value);
        }

        /// <summary>
        /// Contacts are loaded once and kept for the life of this view model; null means they have
        /// not been requested yet.
        /// </summary>
        private List<PickerListItem> _contactsList;

        public bool ContactsButtonVisible
        {
            get => _contactsButtonVisible;
            set => SetProperty(ref _contactsButtonVisible, value);
        }

        public ICommand ContactsCommand { get; }

        /// <summary>
        /// On the first call the contacts permission is checked. If it is refused, an empty list is
        /// cached, so later calls return nothing without asking again.
        /// </summary>
        private async Task<List<PickerListItem>> GetContacts()
        {
            if (_contactsList == null)
            {
                if (await _permissions.CheckPermissions(new ContactsRead(), SR.Telepay_Index_ContactsPermissionReason).ConfigureAwait(true))
                    _contactsList = await _cs.GetPickerItems(OnCorrSelect).ConfigureAwait(false);
                else _contactsList = new List<PickerListItem>();
            }

            return _contactsList;
        }

        /// <summary>
        /// This list is bound to the view in BindModel. DoSearch replaces its contents, and the
        /// phone lookup inserts into it afterwards.
        /// </summary>
        private readonly SourceList<PayListItem> _results = new SourceList<PayListItem>();

        public Index(IContactService cs, QuaritroUserModel user, IDevicePlatform device, IPermissions permissions) : base(true, true)
        {
            UseCached = true;
            ContactsButtonVisible = true;
            _cs = cs;
            _user = user;
            _permissions = permissions;
            Title = SR.Telepay_Index_Title;
            SearchHint = SR.Telepay_Index_SearchHint;
            IsPullToRefreshEnabled = false;
            SearchPlaceholder = SR.List_Search;
            ListEmptyMessage = SR.Telepay_Index_NotFound;
            SearchCommand = new ApiCallCommand(this, async () => { await DoSearch().ConfigureAwait(false); });
            ContactsCommand = new ApiCallCommand(this, async () =>
            {
                // The picker lists the user's own phone first, then the device contacts. If both
                // are empty, no popup is shown.
                var c = await GetContacts().ConfigureAwait(true);
                var list = new List<PickerListItem>();
                var phoneNumber = user.SelfInfo.Data?.Phone;
                if (!string.IsNullOrEmpty(phoneNumber))
                {
                    string icon = ImageExtensions.GetCorrIconUrl(user.UserName);
                    var uCard = new PickerListItem(SR.Telepay_Phone_MyPhone, phoneNumber, phoneNumber, new[] { phoneNumber, SR.Telepay_Phone_MyPhone.ToUpperInvariant() }, icon, OnCorrSelect);
                    list.Add(uCard);
                }

                if (c?.Count > 0) list.AddRange(c);
                if (list.Count > 0)
                {
                    var r = Resolver.Resolve<IPopupDialogs>();
                    var popup = new PickerSettings { SearchVisible = true, Title = SR.Telepay_Index_SelectContact, Items = list };
                    await r.Picker(popup).ConfigureAwait(false);
                }
            });
            PopOnInitException = true;
            AddFabMenuItem(SR.Telepay_Operators_Phone, Actions.Phone, new Command(async () => { await Navigation.PushAsync<Phone>().ConfigureAwait(false); }));
            AddFabMenuItem(SR.Telepay_History_Title, Actions.History, new Command(async () => { await Navigation.PushAsync<History>().ConfigureAwait(false); }));

            // Inserting at index zero puts the history button before any toolbar items the base
            // class has already added.
            ToolbarItems.Insert(0, new ToolbarItem
            {
                Text = SR.Root_Messages_History,
                IconImageSource = "assets/all/toolbar/toolbar_history.png",
                Command = new Command(() =>
                {
                    Navigation.PushAsync<History>();
                })
            });

            // The QR scan entry is offered only on devices that report a camera.
            if (device.IsCameraAvailable())
            {
                AddFabMenuItem(SR.Purses_List_ScanQrCode, Actions.QrCode, NavigationHelper.ScanPageWithPermissionsCheck);
            }

            // This single tile instance appears in every default list, and BindModel keeps its
            // notification count up to date.
            _cbItem = new TelepayIndexListItem(SR.Telepay_CustomerBills_Title, SR.Telepay_CustomerBills_Hint, ImageHelper.Telepay.CustomerBills) { NavigateCommand = new Command(async () => { await Navigation.PushAsync<CustomerBills>().ConfigureAwait(false); }) };
            Model.AddDeps(
                _user.Templates,
                _user.Telepay.Categories,
                _user.Telepay.EnabledShortContractors
            );
            Model.AddLazyDeps(
                _user.SelfInfo,
                _user.CustomerBills
            );
            // Both lists are built only when they are first needed, that is, on the first
            // non-empty search, and the Lazy is thread-safe.
            _contractors = new Lazy<IObservableList<AvatarPayListItem>>(() =>
                _user.Telepay.EnabledShortContractors.Connect(this).MyTransform(x => new AvatarPayListItem(x), scheduled: false).AsObservableList(), true);
            _templates = new Lazy<IObservableList<PayListItem>>(() =>
                _user.Templates.Connect(this)
                    .MyTransform(x => CreateTemplateItem(x, _user.Telepay.EnabledShortContractors.Items.FirstOrDefault(p => p.Id == x.Contractor)))
                    .Filter(x => x != null).AsObservableList());
        }

        /// <summary>
        /// This is the picker selection callback; the chosen number becomes the search text.
        /// </summary>
        private void OnCorrSelect(string value)
        {
            SearchValue = value;
        }

        public List<Contact> Contacts { get; set; }

        protected override void BindModel()
        {
            SetSourceItems(_results.Connect());
            // Only categories that have contractors are shown, with the largest contractor count
            // first.
            _categories = _user.Telepay.Categories.Connect(this)
                .Filter(item => item.ContractorsCount > 0)
                .MyTransform(x => new TelepayIndexListItem(x), scheduled: true)
                .Sort(SortExpressionComparer<TelepayIndexListItem>.Descending(x => x.Category.ContractorsCount), SortOptions.UseBinarySearch)
                .AsObservableList();
            // A contractor or template change triggers a new search only while search text is
            // present, and Skip(1) drops the first such change. Category changes always trigger a
            // search, so the default tiles are rebuilt.
            SetSearchObservableCommand(
                Observable.Merge(
                    _user.Telepay.EnabledShortContractors.Connect(this).Where(x => !string.IsNullOrWhiteSpace(SearchValue)).Select(x => 1).Skip(1),
                    _user.Templates.Connect(this).Where(x => !string.IsNullOrWhiteSpace(SearchValue)).Select(x => 1).Skip(1),
                    _categories.Connect().Select(x => 1)));
            // The count of customer bills notifications flows to the bills tile on the dispatcher.
            // A weak observable is used so the subscription does not keep this view model alive.
            _user.Notifications.WhenValueChanged(x => x.CustomerBills, false).ToWeakObservable(this).MyObserveOnDispatcher().MyBindTo(_cbItem, x => x.NotificationsCount);
            base.BindModel();
        }

        private async Task DoSearch()
        {
            // The trimmed, normalized text drives both the local list and the phone lookup, and
            // AddItem compares against the same form of the current text, so results for a stale
            // query are dropped.
            var sv = SearchValueNormalized?.Trim();
            // Local matches are shown immediately; a phone contractor found by the lookup is added
            // after they appear.
            _results.Update(GetItems(sv));
            if (!string.IsNullOrWhiteSpace(sv))
            {
                var tasks = new List<Task>();
                //проверим на первые цифры телефона
                if (Regex.IsMatch(sv, @"^\d{8,20}$")) tasks.Add(SearchPhoneContractor(sv));
                if (tasks.Any()) await Task.WhenAll(tasks.ToArray());
            }
        }

        private List<PayListItem> GetDefaultItems()
        {
            var itms = new List<PayListItem>
            {
                new TelepayIndexListItem(SR.Telepay_Templates_Title, null, ImageHelper.Telepay.Templates)
                {
                    NavigateCommand = new Command(async () => { await Navigation.PushAsync<Templates.Templates>().ConfigureAwait(false); })
                },
                _cbItem
            };

            // When main categories exist, only they are listed, followed by an Other tile that
            // opens the non-main categories. Otherwise every category is listed.
            var mainCategories = _categories.Items.Where(x => x.Category.IsMain).ToList();
            if (mainCategories.Any())
            {
                itms.AddRange(mainCategories);
                // The categories are read from the user model, not from the filtered list, so the
                // Other page can include categories that have no contractors. They are captured
                // when the defaults are built.
                var other = _user.Telepay.Categories.ToList(x => !x.IsMain);
                itms.Add(new TelepayIndexListItem(SR.Telepay_Index_OtherCategory, null, ImageHelper.Telepay.OtherCategory)
                {
                    NavigateCommand = new Command(async () =>
                    {
                        await Navigation.PushAsync<Operators>((v, page) =>
                        {
                            v.Categories = other;
                        }).ConfigureAwait(false);
                    })
                });
            }
            else itms.AddRange(_categories.Items);

            return itms;
        }

        private List<PayListItem> GetItems(string search = null)
        {
            // A blank search gives the default tiles. Otherwise matching templates come first, in
            // source order, followed by matching contractors sorted by name.
            if (string.IsNullOrWhiteSpace(search)) return GetDefaultItems();
            var res = new List<PayListItem>();
            res.AddRange(_templates.Value.Items.Where(x => x.IsMatch(search)).ToList());
            res.AddRange(_contractors.Value.Items.Where(x => x.IsMatch(search)).OrderBy(x => x.Contractor.Name).ToList());
            return res;
        }

        private readonly TelepayIndexListItem _cbItem;

        /// <summary>
        /// The item is added only if the trimmed current text still equals sv, ignoring case. With
        /// first set, it goes to the top of the list.
        /// </summary>
        private void AddItem(string sv, PayListItem item, bool first = false)
        {
            if (string.Equals(SearchValueNormalized?.Trim(), sv, StringComparison.OrdinalIgnoreCase))
                if (first) _results.Insert(0, item);
                else _results.Add(item);
        }

        /// <summary>
        /// This field remembers the phone lookup row so that a later lookup removes it before
        /// adding its own.
        /// </summary>
        private AvatarPayListItem _pcItem;
        private readonly Lazy<IObservableList<AvatarPayListItem>> _contractors;
        private IObservableList<TelepayIndexListItem> _categories;

        private async Task SearchPhoneContractor(string sv)
        {
            try
            {
                // If the returned contractor is not among the enabled contractors, nothing
                // changes.
                var res = await _user.Telepay.GetPhoneContractor(sv).ConfigureAwait(true);
                var contractor = _user.Telepay.EnabledShortContractors.Items.FirstOrDefault(x => x.Id == res.Contractor);
                if (contractor == null) return;
                var i = _pcItem;
                if (i != null) _results.Remove(i);
                _pcItem = new AvatarPayListItem(res.Account, contractor);
                AddItem(sv, _pcItem, true);
            }
            catch (ApiCallException)
            {
            }
        }

        private readonly Lazy<IObservableList<PayListItem>> _templates;

        /// <summary>
        /// Returns null when there is no contractor, and the template pipeline filters such results
        /// out.
        /// </summary>
        private static PayListItem CreateTemplateItem(TalvoTorWebModelsTelepayPaymentTemplate p, ShortContractor contractor)
        {
            if (contractor == null) return null;

            return new AvatarPayListItem(p, contractor);
        }
    }
}
