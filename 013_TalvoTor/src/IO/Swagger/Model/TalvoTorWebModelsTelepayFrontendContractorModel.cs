using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Payee model for the Telepay front end. Every member is marked EmitDefaultValue=false, so in
    /// JSON a zero, false or null member is left out rather than written. A reader sees a missing
    /// key and a default value the same way.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayFrontendContractorModel 
    {
        /// <summary>
        /// Defines PurchaseType
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum PurchaseTypeEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for "0"
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for "1"
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for "2"
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for "3"
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for "4"
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_5 for "5"
            /// </summary>
            [EnumMember(Value = "5")]
            NUMBER_5 = 5
        }
        /// <summary>
        /// Gets or Sets PurchaseType
        /// </summary>
        [DataMember(Name="PurchaseType", EmitDefaultValue=false)]
        public PurchaseTypeEnum PurchaseType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayFrontendContractorModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayFrontendContractorModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayFrontendContractorModel" /> class.
        /// </summary>
        /// <param name="PseudoPurseCurrencies">PseudoPurseCurrencies.</param>
        /// <param name="Id">Id.</param>
        /// <param name="Categories">Categories.</param>
        /// <param name="CurrencyId">CurrencyId.</param>
        /// <param name="GeoData">GeoData.</param>
        /// <param name="PaymentMethods">PaymentMethods.</param>
        /// <param name="PaymentScript">PaymentScript.</param>
        /// <param name="Currency">Currency.</param>
        /// <param name="Names">Names.</param>
        /// <param name="Html">Html.</param>
        /// <param name="Logo">Logo.</param>
        /// <param name="Rank">Rank.</param>
        /// <param name="Name">Name.</param>
        /// <param name="ServiceName">ServiceName.</param>
        /// <param name="Enabled">Enabled.</param>
        /// <param name="PurchaseType">PurchaseType.</param>
        /// <param name="Agreements">Agreements.</param>
        public TalvoTorWebModelsTelepayFrontendContractorModel(List<TalvoTorWebModelsTelepayPseudoPurseCurrencyModel> PseudoPurseCurrencies = default(List<TalvoTorWebModelsTelepayPseudoPurseCurrencyModel>), int Id = default (int), List<int?> Categories = default(List<int?>), int CurrencyId = default (int), List<TalvoTorWebModelsTelepayLocationModel> GeoData = default(List<TalvoTorWebModelsTelepayLocationModel>), List<int?> PaymentMethods = default(List<int?>), TalvoTorWebModelsTelepayPaymentScriptModel PaymentScript = default(TalvoTorWebModelsTelepayPaymentScriptModel), string Currency = default(string), List<string> Names = default(List<string>), string Html = default(string), string Logo = default(string), int Rank = default (int), string Name = default(string), string ServiceName = default(string), bool Enabled = default (bool), PurchaseTypeEnum PurchaseType = default (PurchaseTypeEnum), List<TalvoTorWebModelsTelepayContractorAgreementModel> Agreements = default(List<TalvoTorWebModelsTelepayContractorAgreementModel>))
        {
            // These guards change nothing observable: a skipped assignment leaves the property at
            // the same default it would have been given. An Id of 0 therefore reads back as 0, and
            // it is never written to JSON.
            if (Id != default (int))
            {
                this.Id = Id;
            }
            if (CurrencyId != default (int))
            {
                this.CurrencyId = CurrencyId;
            }
            if (Rank != default (int))
            {
                this.Rank = Rank;
            }
            // Passing false leaves Enabled false. Because false is the default, it is also left
            // out of JSON, so the receiver cannot tell an explicit false from an absent flag.
            if (Enabled != default (bool))
            {
                this.Enabled = Enabled;
            }
            // NUMBER_0 is the enum default, so it is never assigned here and never emitted. The
            // other values are written by StringEnumConverter as their EnumMember text, for
            // example NUMBER_3 as "3", not as a number.
            if (PurchaseType != default (PurchaseTypeEnum))
            {
                this.PurchaseType = PurchaseType;
            }
            // Reference-typed members are assigned even when null. The caller's list instance is
            // stored as is, so later changes to that list show through this object.
            this.PseudoPurseCurrencies = PseudoPurseCurrencies;
            // Categories and PaymentMethods are lists of nullable ints, so a null element can
            // occur inside a non-null list.
            this.Categories = Categories;
            this.GeoData = GeoData;
            this.PaymentMethods = PaymentMethods;
            // PaymentScript holds the nested Forms, then Pages, then Controls tree that describes
            // the payment input screens.
            this.PaymentScript = PaymentScript;
            this.Currency = Currency;
            this.Names = Names;
            this.Html = Html;
            this.Logo = Logo;
            this.Name = Name;
            this.ServiceName = ServiceName;
            this.Agreements = Agreements;
        }

        /// <summary>
        /// Gets or Sets PseudoPurseCurrencies
        /// </summary>
        [DataMember(Name="PseudoPurseCurrencies", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayPseudoPurseCurrencyModel> PseudoPurseCurrencies { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Categories
        /// </summary>
        [DataMember(Name="Categories", EmitDefaultValue=false)]
        public List<int?> Categories { get; set; }

        /// <summary>
        /// Gets or Sets CurrencyId
        /// </summary>
        [DataMember(Name="CurrencyId", EmitDefaultValue=false)]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Gets or Sets GeoData
        /// </summary>
        [DataMember(Name="GeoData", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayLocationModel> GeoData { get; set; }

        /// <summary>
        /// Gets or Sets PaymentMethods
        /// </summary>
        [DataMember(Name="PaymentMethods", EmitDefaultValue=false)]
        public List<int?> PaymentMethods { get; set; }

        /// <summary>
        /// Gets or Sets PaymentScript
        /// </summary>
        [DataMember(Name="PaymentScript", EmitDefaultValue=false)]
        public TalvoTorWebModelsTelepayPaymentScriptModel PaymentScript { get; set; }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [DataMember(Name="Currency", EmitDefaultValue=false)]
        public string Currency { get; set; }

        /// <summary>
        /// Gets or Sets Names
        /// </summary>
        [DataMember(Name="Names", EmitDefaultValue=false)]
        public List<string> Names { get; set; }

        /// <summary>
        /// Gets or Sets Html
        /// </summary>
        [DataMember(Name="Html", EmitDefaultValue=false)]
        public string Html { get; set; }

        /// <summary>
        /// Gets or Sets Logo
        /// </summary>
        [DataMember(Name="Logo", EmitDefaultValue=false)]
        public string Logo { get; set; }

        /// <summary>
        /// Gets or Sets Rank
        /// </summary>
        [DataMember(Name="Rank", EmitDefaultValue=false)]
        public int Rank { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets ServiceName
        /// </summary>
        [DataMember(Name="ServiceName", EmitDefaultValue=false)]
        public string ServiceName { get; set; }

        /// <summary>
        /// Gets or Sets Enabled
        /// </summary>
        [DataMember(Name="Enabled", EmitDefaultValue=false)]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or Sets Agreements
        /// </summary>
        [DataMember(Name="Agreements", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsTelepayContractorAgreementModel> Agreements { get; set; }
    }
}
