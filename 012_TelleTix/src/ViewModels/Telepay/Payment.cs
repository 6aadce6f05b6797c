/*
 * Detail view model for one Telepay payment. LoadData fetches the payment by Id and the contractor
 * by ContractorId at the same time, then rebuilds the Fields rows and the toolbar. Extra rows come
 * from receipt parameters when present, otherwise from the payment's parameters, labelled through
 * the contractor's controls. Unfinished payments get a refresh item and, with AutoRefresh set, one
 * timed refresh. Finished ones get a repeat action opening Pay. The _isRefreshing flag, set
 * through AllowRefresh, disables both refresh commands while a load runs.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.ViewModels.Telepay;

[RegisterViewAttribite(typeof(DetailsListPage<TelleTix.Views.TelleTixDetailsListPageCellTemplateSelector>))]
public class Payment : DetailsViewModelBase
{
    /// <summary>
    /// Supplies the Telepay calls used by LoadData.
    /// </summary>
    private readonly QuaritroUserModel _user;

    /// <summary>
    /// True while LoadData runs, and both commands' CanExecute return false then.
    /// </summary>
    private bool _isRefreshing;
    private Command _refreshCommand;
    private Command _autoRefreshCommand;
    private ToolbarItem _refreshToolbarItem;

    public long Id { get; set; }

    public int ContractorId { get; set; }

    public bool AutoRefresh { get; set; }

    public Payment(QuaritroUserModel user)
    {
        _user = user;

        // The delay starts before the refresh, so the dialog stays up at least 500 ms. A 100 ms
        // refresh hides it at about 500 ms, and an 800 ms refresh hides it right after.
        _refreshCommand = new Command(async (sender) =>
        {
            var delayTask = Task.Delay(500); // Delay for 1/2 second

            var loadingDialog = Dialogs.Loading(SR.WaitingPage_Title, null);
            loadingDialog.Show();

            await DoRefresh();

            await delayTask;
            loadingDialog.Hide();
        },
            // Проверка доступности команды
            (o) => !_isRefreshing);

        // Used by the timer, so it shows no loading dialog.
        _autoRefreshCommand = new Command(async (sender) => { await DoRefresh(); },
            // Проверка доступности команды
            (o) => !_isRefreshing);

        _refreshToolbarItem = new()
        {
            Text = SR.List_Refresh,
            IconImageSource = CommonImageHelper.Toolbar.Refresh,
            Command = _refreshCommand
        };

        Title = SR.Telepay_Payment_Title;

        AutoRefresh = false;
    }

    /// <summary>
    /// ChangeCanExecute makes bound controls such as the refresh toolbar item re-query CanExecute
    /// after the flag changes.
    /// </summary>
    private void AllowRefresh(bool enabled)
    {
        _isRefreshing = !enabled; // Для команд
        _refreshCommand?.ChangeCanExecute();
        _autoRefreshCommand?.ChangeCanExecute();
    }

    protected override async Task LoadData(ApiRequestMode mode)
    {
        // Refresh is disabled before any request. The finally block re-enables it even when a
        // lookup fails or ViewModelInitException is thrown.
        AllowRefresh(false);

        try
        {
            // Both tasks start before either is awaited, so the requests overlap. Only the
            // contractor call takes the request mode.
            var getPaymentTask = _user.Telepay.GetPayment(Id);
            var getContractorTask = _user.Telepay.Contractors.GetContractor(ContractorId, mode);

            // WhenAll rethrows if either call faults. Afterwards Result does not block, because
            // both tasks have finished. ConfigureAwait(true) resumes on the captured context,
            // where Fields and ToolbarItems are changed.
            await Task.WhenAll(getPaymentTask, getContractorTask).ConfigureAwait(true);

            var payment = getPaymentTask.Result;
            var contractor = getContractorTask.Result;

            if (contractor == null)
                throw new ViewModelInitException(SR.Telepay_Confirm_ContractorNotFound);

            // Заполнение таблицы данными

            Fields.Clear();

            // Наименование оператора
            Fields.Add(new ImageField(contractor.GetIcon(),
                SR.Telepay_Payment_Operator,
                contractor.Name,
                true));

            // Номер счета, телефон, номер договора и т.п.
            var accountControl = contractor.GetAccountControl();
            // The account row appears only when the contractor defines an account control, whose
            // header labels it.
            if (accountControl != null)
            {
                Fields.Add(new(accountControl.Lingvo.Header, payment.Account, true));
            }

            // Сумма платежа
            Fields.Add(new(SR.Telepay_Payment_Amount, $"{payment.Amount:F2} {payment.Currency}", true));

            var controls = contractor.GetControls();

            // Receipt parameters take precedence, so when both lists exist the payment parameters
            // are not shown.
            if (payment.ReceiptParameters != null)
            {
                // Дополнительные поля - чек, который нужно показать в квитанции
                foreach (var p in payment.ReceiptParameters)
                {
                    Fields.Add(new(p.Name, p.Value, true));
                }
            }
            else if (payment.Parameters != null)
            {
                // Дополнительные поля - параметры
                foreach (var parameter in payment.Parameters)
                {
                    // A parameter value "2" whose matching control has an option with Value "2"
                    // shows that option's Label. Without a match, the raw value and parameter name
                    // are shown.
                    var control = controls.FirstOrDefault((x) => x.Name == parameter.Name);

                    var value = control?.Options?.FirstOrDefault((x) => x.Value == parameter.Value)?.Label;

                    if (value == null)
                        value = parameter.Value;

                    // Дополнительное поле
                    Fields.Add(new(control?.Lingvo.Header ?? parameter.Name, value, true));
                }
            }

            // Статус
            Fields.Add(new ImageField(payment.GetStatusImage(),
                SR.Telepay_Payment_Status,
                payment.GetStatusDescription(),
                true));

            // Выбор даты из параметров, что позже
            var when = payment.Completed > payment.Stamp ? payment.Completed : payment.Stamp;

            // Дата
            Fields.Add(new(SR.Telepay_Payment_Date, when.FormatLocal(), true));

            // Toolbar items and the main action are cleared on every load, so repeated loads do
            // not stack duplicates.
            ToolbarItems.Clear();
            HideMainAction();

            // Можно создать шаблон из операции
            ToolbarItems.Add(new()
            {
                Text = SR.Telepay_Payment_CreateTemplate,
                IconImageSource = "assets/all/toolbar/toolbar_star_add.png",
                Command = new Command(async () => await Navigation.PushAsync<Templates.CreateTemplate>((v, page) => // Navigate calling
                {
                    // The loaded payment is captured, so the template is built from this load's
                    // data when the item is tapped.
                    v.DataSource = new Templates.TemplateDataSource(payment);
                }))
            });

            // Only unfinished payments (status other than 0, the complete state) get the refresh
            // button and the auto-refresh. Finished ones get the repeat action instead.
            if (payment.Status != 0)
            {
                // The same toolbar item instance is reused on each load, which is safe because the
                // toolbar was cleared above.
                ToolbarItems.Add(_refreshToolbarItem);

                // AutoRefresh is false unless set by the caller after construction.
                if (AutoRefresh)
                {
                    // Autorefresh payment
                    Device.StartTimer(TimeSpan.FromMilliseconds(4000),
                        () =>
                    {
                        // The callback runs on the main thread and checks the flag again, because
                        // a load may already be running.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (!_isRefreshing)
                                _autoRefreshCommand?.Execute(null);
                        });

                        // One shot: the timer fires once, 4 seconds after this load.
                        return false; // True = Repeat again, False = Stop the timer
                    });
                }
            }
            else
            {
                // Повторить операцию
                AddMainAction(SR.Transaction_Detail_Redo, ImageHelper.Fab.Redo,
                    new Command(async () => await Navigation.PushAsync<Pay>((v, page) => // Navigate calling
                    {
                        // Repeating starts Pay prefilled with this payment's parameters, account,
                        // amount and contractor.
                        v.PayDataSource = new PayDataSource(payment);
                    })));
            }
        }
        finally
        {
            AllowRefresh(true);
        }
    }
}
