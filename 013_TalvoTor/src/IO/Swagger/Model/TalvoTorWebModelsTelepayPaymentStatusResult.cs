using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Status of a payment in progress. The three Required flags tell the client what to do next.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPaymentStatusResult 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentStatusResult" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPaymentStatusResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPaymentStatusResult" /> class.
        /// </summary>
        /// <param name="Agreements">Agreements.</param>
        /// <param name="Parameters">Parameters.</param>
        /// <param name="NextForm">NextForm.</param>
        /// <param name="Account">Account.</param>
        /// <param name="FromPurse">FromPurse.</param>
        /// <param name="TopupAmount">TopupAmount.</param>
        /// <param name="TopupFee">TopupFee.</param>
        /// <param name="PayAmount">PayAmount.</param>
        /// <param name="PayeeAccount">PayeeAccount.</param>
        /// <param name="NextFormRequired">NextFormRequired.</param>
        /// <param name="CheckStatusRequired">CheckStatusRequired.</param>
        /// <param name="SelectCurrencyRequired">SelectCurrencyRequired.</param>
        /// <param name="ContractorId">ContractorId.</param>
        public TalvoTorWebModelsTelepayPaymentStatusResult(List<TalvoTorWebModelsTelepayAgreement> Agreements = default(List<TalvoTorWebModelsTelepayAgreement>), List<TalvoTorWebModelsTelepayPaymentParameter> Parameters = default(List<TalvoTorWebModelsTelepayPaymentParameter>), List<TalvoTorWebModelsTelepayControlDataModel> NextForm = default(List<TalvoTorWebModelsTelepayControlDataModel>), string Account = default(string), string FromPurse = default(string), decimal TopupAmount = default (decimal), decimal TopupFee = default (decimal), decimal PayAmount = default (decimal), string PayeeAccount = default(string), bool NextFormRequired = default (bool), bool CheckStatusRequired = default (bool), bool SelectCurrencyRequired = default (bool), int ContractorId = default (int))
        {
            // A zero TopupAmount, TopupFee or PayAmount is omitted from JSON and reads back as 0m,
            // the same as when it is unset.
            if (TopupAmount != default (decimal))
            {
                this.TopupAmount = TopupAmount;
            }
            if (TopupFee != default (decimal))
            {
                this.TopupFee = TopupFee;
            }
            if (PayAmount != default (decimal))
            {
                this.PayAmount = PayAmount;
            }
            // All three flags default to false. Only true is ever written, so a missing key means
            // false.
            if (NextFormRequired != default (bool))
            {
                this.NextFormRequired = NextFormRequired;
            }
            if (CheckStatusRequired != default (bool))
            {
                this.CheckStatusRequired = CheckStatusRequired;
            }
            if (SelectCurrencyRequired != default (bool))
            {
                this.SelectCurrencyRequired = SelectCurrencyRequired;
            }
            // ContractorId 0 is omitted from JSON.
            if (ContractorId != default (int))
            {
                this.ContractorId = ContractorId;
            }
            // The lists are stored by reference, including null.
            this.Agreements = Agreements;
            this.Parameters = Parameters;
            // NextForm holds control data models for the next step. It is relevant when
            // NextFormRequired is true.
            this.NextForm = NextForm;
            this.Account = Account;
            this.FromPurse = FromPurse;
            this.PayeeAccount = PayeeAccount;
        }

        /// <summary>
        /// Gets or Sets Agreements
        /// </summary>
        [DataMember(Name="Agreements", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayAgreement> Agreements { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPaymentParameter> Parameters { get; set; }

        /// <summary>
        /// Gets or Sets NextForm
        /// </summary>
        [DataMember(Name="NextForm", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayControlDataModel> NextForm { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }

        /// <summary>
        /// Gets or Sets FromPurse
        /// </summary>
        [DataMember(Name="FromPurse", EmitDefaultValue=false)]
        public string FromPurse { get; set; }

        /// <summary>
        /// Gets or Sets TopupAmount
        /// </summary>
        [DataMember(Name="TopupAmount", EmitDefaultValue=false)]
        public decimal TopupAmount { get; set; }

        /// <summary>
        /// Gets or Sets TopupFee
        /// </summary>
        [DataMember(Name="TopupFee", EmitDefaultValue=false)]
        public decimal TopupFee { get; set; }

        /// <summary>
        /// Gets or Sets PayAmount
        /// </summary>
        [DataMember(Name="PayAmount", EmitDefaultValue=false)]
        public decimal PayAmount { get; set; }

        /// <summary>
        /// Gets or Sets PayeeAccount
        /// </summary>
        [DataMember(Name="PayeeAccount", EmitDefaultValue=false)]
        public string PayeeAccount { get; set; }

        /// <summary>
        /// Gets or Sets NextFormRequired
        /// </summary>
        [DataMember(Name="NextFormRequired", EmitDefaultValue=false)]
        public bool NextFormRequired { get; set; }

        /// <summary>
        /// Gets or Sets CheckStatusRequired
        /// </summary>
        [DataMember(Name="CheckStatusRequired", EmitDefaultValue=false)]
        public bool CheckStatusRequired { get; set; }

        /// <summary>
        /// Gets or Sets SelectCurrencyRequired
        /// </summary>
        [DataMember(Name="SelectCurrencyRequired", EmitDefaultValue=false)]
        public bool SelectCurrencyRequired { get; set; }

        /// <summary>
        /// Gets or Sets ContractorId
        /// </summary>
        [DataMember(Name="ContractorId", EmitDefaultValue=false)]
        public int ContractorId { get; set; }
    }
}
