using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// A completed or pending payment record. Amount and Currency sit alongside a separate
    /// PayAmount and PayCurrency pair.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPayment 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPayment" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPayment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPayment" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Account">Account.</param>
        /// <param name="Contractor">Contractor.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="CurrencyId">CurrencyId.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="PayAmount">PayAmount.</param>
        /// <param name="PayCurrencyId">PayCurrencyId.</param>
        /// <param name="PayCurrency">PayCurrency.</param>
        /// <param name="Status">Status.</param>
        /// <param name="PayTranId">PayTranId.</param>
        /// <param name="Stamp">Stamp.</param>
        /// <param name="Completed">Completed.</param>
        /// <param name="Parameters">Parameters.</param>
        /// <param name="ReceiptParameters">ReceiptParameters.</param>
        public TalvoTorWebModelsTelepayPayment(long Id = default (long), string Account = default(string), int Contractor = default (int), decimal Amount = default (decimal), int CurrencyId = default (int), string Currency = default(string), decimal PayAmount = default (decimal), int PayCurrencyId = default (int), string PayCurrency = default(string), int Status = default (int), long PayTranId = default (long), DateTime Stamp = default (DateTime), DateTime Completed = default (DateTime), List<TalvoTorWebModelsTelepayPaymentParameter> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameter>), List<TalvoTorWebModelsTelepayPaymentParameter> ReceiptParameters = default(List<TalvoTorWebModelsTelepayPaymentParameter>))
        {
            // The guards below keep defaults in place. With EmitDefaultValue=false, each default
            // is then dropped from JSON output.
            if (Id != default (long))
            {
                this.Id = Id;
            }
            if (Contractor != default (int))
            {
                this.Contractor = Contractor;
            }
            // Decimal compares by value, so 0m and 0.00m both equal the default. A zero amount is
            // never written, and the reader sees a missing Amount as 0.
            if (Amount != default (decimal))
            {
                this.Amount = Amount;
            }
            if (CurrencyId != default (int))
            {
                this.CurrencyId = CurrencyId;
            }
            if (PayAmount != default (decimal))
            {
                this.PayAmount = PayAmount;
            }
            if (PayCurrencyId != default (int))
            {
                this.PayCurrencyId = PayCurrencyId;
            }
            // Status is a plain int with no enum, so any int round-trips. Only 0 is omitted.
            if (Status != default (int))
            {
                this.Status = Status;
            }
            if (PayTranId != default (long))
            {
                this.PayTranId = PayTranId;
            }
            // The DateTime default is DateTime.MinValue. An unset Stamp or Completed is omitted,
            // and a missing value reads back as MinValue, not null.
            if (Stamp != default (DateTime))
            {
                this.Stamp = Stamp;
            }
            // Completed has no nullable form, so "not completed" can only appear as MinValue or an
            // absent key.
            if (Completed != default (DateTime))
            {
                this.Completed = Completed;
            }
            // The strings and lists are stored by reference even when null.
            this.Account = Account;
            this.Currency = Currency;
            this.PayCurrency = PayCurrency;
            // Parameters and ReceiptParameters are separate lists of the same name and value type.
            // They are not merged.
            this.Parameters = Parameters;
            this.ReceiptParameters = ReceiptParameters;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Gets or Sets Contractor
        /// </summary>
        [DataMember(Name="Contractor", EmitDefaultValue=false)]
        public int Contractor { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets CurrencyId
        /// </summary>
        [DataMember(Name="CurrencyId", EmitDefaultValue=false)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets PayAmount
        /// </summary>
        [DataMember(Name="PayAmount", EmitDefaultValue=false)]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// Gets or Sets PayCurrencyId
        /// </summary>
        [DataMember(Name="PayCurrencyId", EmitDefaultValue=false)]
        public int PayCurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets PayCurrency
        /// </summary>
        [DataMember(Name="PayCurrency", EmitDefaultValue=false)]
        public string PayCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public int Status { get; set; }

        /// <summary>
        /// Gets or Sets PayTranId
        /// </summary>
        [DataMember(Name="PayTranId", EmitDefaultValue=false)]
        public long PayTranId { get; set; }

        /// <summary>
        /// Gets or Sets Stamp
        /// </summary>
        [DataMember(Name="Stamp", EmitDefaultValue=false)]
        public DateTime Stamp { get; set; }

        /// <summary>
        /// Gets or Sets Completed
        /// </summary>
        [DataMember(Name="Completed", EmitDefaultValue=false)]
        public DateTime Completed { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameter> Parameters { get; set; }

        /// <summary>
        /// Gets or Sets ReceiptParameters
        /// </summary>
        [DataMember(Name="ReceiptParameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameter> ReceiptParameters { get; set; }

        /// <summary>
        /// The purse the payment was paid from
        /// </summary>
        [DataMember(Name="Source", EmitDefaultValue=false)]
        public string Source { get; set; }
    }
}
