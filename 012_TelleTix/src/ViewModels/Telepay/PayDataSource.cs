/*
 * Builds a prefill record for a Telepay payment: a contractor id plus a flat list of named
 * parameters, from a template, a customer bill, an earlier payment, a contractor with account and
 * amount, or a query dictionary. Each source's own parameters are copied first, then "account" and
 * "amount" entries are appended. Amounts become invariant-culture text with at most four decimals,
 * and zero becomes an empty string. The Payment view model builds one from a loaded payment for
 * its repeat action.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.Telepay;

public class PayDataSource
{
    public PayDataSource()
    {
    }

    /// <summary>
    /// Copies the template's parameters, then appends account and amount. A template amount of 0
    /// yields an "amount" entry with an empty value.
    /// </summary>
    public PayDataSource(TalvoTorWebModelsTelepayPaymentTemplate t)
    {
        Parameters.AddRange(t.Parameters);

        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("account", t.Account));
        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount", GetAmountValue(t.Amount)));

        ContractorId = t.Contractor;
    }

    /// <summary>
    /// A bill amount can be negative, so Math.Abs is applied first: -150.5 is stored as "150.5".
    /// </summary>
    public PayDataSource(TalvoTorWebModelsTelepayCustomerBill t)
    {
        IsCustomerBill = true;

        Parameters.AddRange(t.Parameters);

        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("account", t.Account));
        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount", GetAmountValue(Math.Abs(t.Amount))));

        ContractorId = t.ContractorId;
    }

    public PayDataSource(TalvoTorWebModelsTelepayPayment t)
    {
        InitFromPayment(t);
    }

    /// <summary>
    /// Parameters is never cleared, so calling this again on the same instance appends a second set
    /// of entries.
    /// </summary>
    public void InitFromPayment(TalvoTorWebModelsTelepayPayment t)
    {
        Parameters.AddRange(t.Parameters);

        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("account", t.Account));
        Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount", GetAmountValue(t.Amount)));

        ContractorId = t.Contractor;
    }

    public PayDataSource(int contractor)
    {
        ContractorId = contractor;
    }

    /// <summary>
    /// An empty account is skipped and a null amount adds nothing, but an amount of 0 still adds an
    /// "amount" entry whose value is "".
    /// </summary>
    public PayDataSource(int contractor, string account, decimal? amount = null)
    {
        ContractorId = contractor;
        if (!string.IsNullOrEmpty(account))
        {
            Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("account", account));
        }

        if (amount != null)
        {
            Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount", GetAmountValue(amount.Value)));
        }
    }

    /// <summary>
    /// The inline initializer runs before any constructor body, so every constructor can add to the
    /// list.
    /// </summary>
    public List<TalvoTorWebModelsTelepayPaymentParameter> Parameters { get; } = new();

    public int ContractorId { get; set; }

    public int PaymentId { get; set; }

    public bool IsCustomerBill { get; set; }

    public string CurrentUserPhone { get; set; }

    public string CurrentUserWmid { get; set; }

    // Кошелек для отображения данных
    public string Purse { set; get; }

    // Конвертация числа в строку. Если число равно 0, возвращаем ""
    private static string GetAmountValue(decimal a)
    {
        // Custom format rounds to four decimals and drops trailing zeros: 10.000 gives "10", and
        // 0.123456 gives "0.1235". The invariant culture keeps '.' as the separator.
        return a != 0 ? a.ToString("0.####", CultureInfo.InvariantCulture) : "";
    }

    // Создание источника данных опции "Оплатить" на основании параметров запроса
    public static PayDataSource CreateFromQuery(Dictionary<string, string> query)
    {
        // Создание источника данных
        var dataSource = new PayDataSource(int.Parse(query.GetValue("contractorId")));
        // Заполнение полей
        foreach (var key in query.Keys)
        {
            // Braced and bare keys map to the same name, so a query holding both "{amount}" and
            // "amount" adds two amount entries. The contractorId key itself reaches the default
            // branch and is added as a parameter.
            switch (key)
            {
                case "{amount}":
                    dataSource.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount",
                        GetAmountValue(query.GetValue("{amount}").ParseDecimal())));

                    break;
                case "amount":
                    dataSource.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter("amount",
                        GetAmountValue(query.GetValue("amount").ParseDecimal())));

                    break;
                case "{account}":
                    dataSource.Parameters.Add(
                        new TalvoTorWebModelsTelepayPaymentParameter("account",
                            query.GetValue("{account}")));

                    break;
                case "account":
                    dataSource.Parameters.Add(
                        new TalvoTorWebModelsTelepayPaymentParameter("account",
                            query.GetValue("account")));

                    break;
                // Purse is kept both as a parameter and in Purse for display.
                case "purse":
                    dataSource.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter(key, query[key]));
                    dataSource.Purse = query[key];
                    break;
                default:
                    // A key "{phone}" becomes the parameter name "phone".
                    var name = key.TrimStart('{').TrimEnd('}');
                    dataSource.Parameters.Add(new TalvoTorWebModelsTelepayPaymentParameter(name, query[key]));
                    break;
            }
        }

        return dataSource;
    }
}
