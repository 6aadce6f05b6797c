/*
 * Walks a contractor's payment forms, their pages and their controls to find fields by name, and
 * reads country and region lists from its geo data. Controls are flattened form by form and page
 * by page, so the index-based calls count forms, not pages. Controls named "amount" or "account"
 * are not treated as payment parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalvoTor.Api.Core.Telepay;
using App.Utils.Extensions;
using IO.Swagger.Model;

namespace TelleTix.Extensions
{
    public static class TalvoTorWebModelsTelepayFrontendContractorModelExtensions
    {
        public const string AccountControlName = "account";

        /// <summary>
        /// The static initializer can use the constants declared below because constants are
        /// compile-time values, not fields with an initialization order.
        /// </summary>
        static readonly string [] NotParameterControlNames = new[]
        {
            AmountControlName, AccountControlName
        };

        public const string SbpBank = "bank";

        public const string AmountControlName = "amount";

        /// <summary>
        /// Entries with null Regions are skipped, so a country without regions adds nothing here
        /// yet still appears in GetCountries.
        /// </summary>
        public static List<int> GetRegions(this Contractor i)
        {
            return ((ShortContractor)i).GeoData.Where(x => x.Regions != null).SelectMany(x => x.Regions).ToList();
        }

        public static List<int> GetCountries(this Contractor i)
        {
            return ((ShortContractor)i).GeoData.Select(x => x.CountryId).ToList();
        }

        public static List<int> GetRegions(this ShortContractor i)
        {
            return i.GeoData.Where(x => x.Regions != null).SelectMany(x => x.Regions).ToList();
        }

        public static List<int> GetCountries(this ShortContractor i)
        {
            return i.GeoData.Select(x => x.CountryId).ToList();
        }

        /// <summary>
        /// Adds methods and currencies, e.g. 1 + 1 = 2 gives true; when PseudoPurseCurrencies is
        /// null the sum is null and the comparison is false.
        /// </summary>
        public static bool ShowAmountOnFirstPage(this Contractor contractor)
            => (contractor.PaymentMethods.Count + contractor.PseudoPurseCurrencies?.Count) > 1;

        /// <summary>
        /// Past the last form this gives null; a negative index skips nothing and gives the first
        /// form.
        /// </summary>
        public static PaymentForm GetPage(this Contractor c, int index = 0) =>
            c.Forms.Skip(index).FirstOrDefault();

        /// <summary>
        /// Controls of forms 0 to index - 1, so index 0 gives an empty list.
        /// </summary>
        public static List<PaymentControl> GetControlsBeforePage(this Contractor p, int index) =>
            p.Forms.Take(index).SelectMany(x => x.Pages).SelectMany(x => x.Controls).ToList();

        public static List<PaymentControl> GetControls(this PaymentPage p) => p.Controls;

        public static List<PaymentControl> GetControls(this PaymentForm p) =>
            p.Pages.SelectMany(x => x.Controls).ToList();

        public static bool HasAmountField(this PaymentForm p) => p.GetControls().Any(x => x.Name == AmountControlName);

        public static bool IsReadonly(this PaymentControl p) => p.Readonly || p.Type == ControlModelTypes.Label;

        public static List<PaymentControl> GetControls(this Contractor p) =>
            p.Forms.SelectMany(x => x.Pages).SelectMany(x => x.Controls).ToList();

        public static List<PaymentControl> GetParametersControls(this Contractor p) =>
            p.Forms.SelectMany(x => x.Pages).SelectMany(x => x.Controls)
                .Where(x => !NotParameterControlNames.Contains(x.Name)).ToList();

        /// <summary>
        /// SingleOrDefault throws when more than one control is named "account" and gives null when
        /// none is.
        /// </summary>
        public static PaymentControl GetAccountControl(this Contractor p) =>
            p.Forms.SelectMany(x => x.Pages).SelectMany(x => x.Controls)
                .SingleOrDefault(x => x.Name == AccountControlName);
    }
}
