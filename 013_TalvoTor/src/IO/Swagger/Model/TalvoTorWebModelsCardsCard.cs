using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// Card
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCardsCard {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardsCard" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCardsCard() 
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCardsCard" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="Amount">Amount.</param>
        /// <param name="ShowAmount">ShowAmount.</param>
        /// <param name="Description">Description.</param>
        /// <param name="Number">Number.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="WmCurrency">WmCurrency.</param>
        /// <param name="Type">Type.</param>
        /// <param name="CanDebit">CanDebit.</param>
        /// <param name="CanCredit">CanCredit.</param>
        /// <param name="InfoUrl">InfoUrl.</param>
        /// <param name="InfoUrlText">InfoUrlText.</param>
        /// <param name="DateUpdated">DateUpdated.</param>
        /// <param name="DateCreated">DateCreated.</param>
        /// <param name="DebitFee">DebitFee.</param>
        /// <param name="MinDebitAmount">MinDebitAmount.</param>
        /// <param name="MaxDebitAmount">MaxDebitAmount.</param>
        /// <param name="CreditFee">CreditFee.</param>
        /// <param name="MinCreditAmount">MinCreditAmount.</param>
        /// <param name="MaxCreditAmount">MaxCreditAmount.</param>
        /// <param name="DebitWithSecurityCode">DebitWithSecurityCode.</param>
        /// <param name="MaxCreditFee">MaxCreditFee.</param>
        /// <param name="MinCreditFee">MinCreditFee.</param>
        /// <param name="CreditFixFee">CreditFixFee.</param>
        public TalvoTorWebModelsCardsCard(int Id = default(int), decimal Amount = default(decimal), bool ShowAmount = default(bool), string Description = null, string Number = null, string Currency = null, string WmCurrency = null, int Type = default(int), bool CanDebit = default(bool), bool CanCredit = default(bool), string InfoUrl = null, string InfoUrlText = null, string DateUpdated = null, string DateCreated = null, decimal DebitFee = default(decimal), decimal MinDebitAmount = default(decimal), decimal MaxDebitAmount = default(decimal), decimal CreditFee = default(decimal), decimal MinCreditAmount = default(decimal), decimal MaxCreditAmount = default(decimal), bool DebitWithSecurityCode = default(bool), decimal MaxCreditFee = default(decimal), decimal MinCreditFee = default(decimal), decimal CreditFixFee = default(decimal))
        {
            // An Id of 0 is not stored and not emitted. A card with Id 0 would look to a reader as
            // if it had no Id.
            if (Id != default(int))
                this.Id = Id;
            // Amount is copied only when it is nonzero. ShowAmount is a separate flag, so a zero
            // balance is sent with no Amount field.
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (ShowAmount != default(bool))
                this.ShowAmount = ShowAmount;
            
            
            // Type is a plain int. A value of 0 is treated as absent.
            if (Type != default(int))
                this.Type = Type;
            if (CanDebit != default(bool))
                this.CanDebit = CanDebit;
            if (CanCredit != default(bool))
                this.CanCredit = CanCredit;
            // Every fee and limit below is skipped when it is 0m and is not serialized. A reader
            // cannot tell a 0 fee apart from a missing one.
            if (DebitFee != default(decimal))
                this.DebitFee = DebitFee;
            if (MinDebitAmount != default(decimal))
                this.MinDebitAmount = MinDebitAmount;
            // MaxDebitAmount of 0m leaves the field out. Readers must not treat a missing maximum
            // as a limit of zero.
            if (MaxDebitAmount != default(decimal))
                this.MaxDebitAmount = MaxDebitAmount;
            // CreditFee, MinCreditFee, MaxCreditFee and CreditFixFee are independent fields. This
            // model applies no rule such as Min <= Max.
            if (CreditFee != default(decimal))
                this.CreditFee = CreditFee;
            if (MinCreditAmount != default(decimal))
                this.MinCreditAmount = MinCreditAmount;
            if (MaxCreditAmount != default(decimal))
                this.MaxCreditAmount = MaxCreditAmount;
            // DebitWithSecurityCode is kept only when it is true. A false value and an absent one
            // look the same on the wire.
            if (DebitWithSecurityCode != default(bool))
                this.DebitWithSecurityCode = DebitWithSecurityCode;
            if (MaxCreditFee != default(decimal))
                this.MaxCreditFee = MaxCreditFee;
            if (MinCreditFee != default(decimal))
                this.MinCreditFee = MinCreditFee;
            if (CreditFixFee != default(decimal))
                this.CreditFixFee = CreditFixFee;
            // The string fields are assigned without guards, since null is their default anyway.
            // Any null one is left out of the output.
            this.Description = Description;
            this.Number = Number;
            this.Currency = Currency;
            this.WmCurrency = WmCurrency;
            this.InfoUrl = InfoUrl;
            this.InfoUrlText = InfoUrlText;
            // DateUpdated and DateCreated are strings, not DateTime. They are neither parsed nor
            // checked in this model.
            this.DateUpdated = DateUpdated;
            this.DateCreated = DateCreated;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or Sets ShowAmount
        /// </summary>
        [DataMember(Name = "ShowAmount", EmitDefaultValue = false)]
        public bool ShowAmount { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "Number", EmitDefaultValue = false)]
        public string Number { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets WmCurrency
        /// </summary>
        [DataMember(Name = "WmCurrency", EmitDefaultValue = false)]
        public string WmCurrency { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public int Type { get; set; }

        /// <summary>
        /// Gets or Sets CanDebit
        /// </summary>
        [DataMember(Name = "CanDebit", EmitDefaultValue = false)]
        public bool CanDebit { get; set; }

        /// <summary>
        /// Gets or Sets CanCredit
        /// </summary>
        [DataMember(Name = "CanCredit", EmitDefaultValue = false)]
        public bool CanCredit { get; set; }

        /// <summary>
        /// Gets or Sets InfoUrl
        /// </summary>
        [DataMember(Name = "InfoUrl", EmitDefaultValue = false)]
        public string InfoUrl { get; set; }

        /// <summary>
        /// Gets or Sets InfoUrlText
        /// </summary>
        [DataMember(Name = "InfoUrlText", EmitDefaultValue = false)]
        public string InfoUrlText { get; set; }

        /// <summary>
        /// Gets or Sets DateUpdated
        /// </summary>
        [DataMember(Name = "DateUpdated", EmitDefaultValue = false)]
        public string DateUpdated { get; set; }

        /// <summary>
        /// Gets or Sets DateCreated
        /// </summary>
        [DataMember(Name = "DateCreated", EmitDefaultValue = false)]
        public string DateCreated { get; set; }

        /// <summary>
        /// Gets or Sets DebitFee
        /// </summary>
        [DataMember(Name = "DebitFee", EmitDefaultValue = false)]
        public decimal DebitFee { get; set; }

        /// <summary>
        /// Gets or Sets MinDebitAmount
        /// </summary>
        [DataMember(Name = "MinDebitAmount", EmitDefaultValue = false)]
        public decimal MinDebitAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxDebitAmount
        /// </summary>
        [DataMember(Name = "MaxDebitAmount", EmitDefaultValue = false)]
        public decimal MaxDebitAmount { get; set; }

        /// <summary>
        /// Gets or Sets CreditFee
        /// </summary>
        [DataMember(Name = "CreditFee", EmitDefaultValue = false)]
        public decimal CreditFee { get; set; }

        /// <summary>
        /// Gets or Sets MinCreditAmount
        /// </summary>
        [DataMember(Name = "MinCreditAmount", EmitDefaultValue = false)]
        public decimal MinCreditAmount { get; set; }

        /// <summary>
        /// Gets or Sets MaxCreditAmount
        /// </summary>
        [DataMember(Name = "MaxCreditAmount", EmitDefaultValue = false)]
        public decimal MaxCreditAmount { get; set; }

        /// <summary>
        /// Gets or Sets DebitWithSecurityCode
        /// </summary>
        [DataMember(Name = "DebitWithSecurityCode", EmitDefaultValue = false)]
        public bool DebitWithSecurityCode { get; set; }

        /// <summary>
        /// Gets or Sets MaxCreditFee
        /// </summary>
        [DataMember(Name = "MaxCreditFee", EmitDefaultValue = false)]
        public decimal MaxCreditFee { get; set; }

        /// <summary>
        /// Gets or Sets MinCreditFee
        /// </summary>
        [DataMember(Name = "MinCreditFee", EmitDefaultValue = false)]
        public decimal MinCreditFee { get; set; }

        /// <summary>
        /// Gets or Sets CreditFixFee
        /// </summary>
        [DataMember(Name = "CreditFixFee", EmitDefaultValue = false)]
        public decimal CreditFixFee { get; set; }
    }
}
