using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель создания ссылки для оплаты
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel" /> class.
        /// </summary>
        /// <param name="Notes">Примечание.</param>
        /// <param name="Amount">Сумма.</param>
        /// <param name="ValidityPeriodHours">Срок жизни ссылки в часах.</param>
        /// <param name="StoreInvoiceId">Id счета магазина.</param>
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel(string Notes = null, decimal Amount = default(decimal), int? ValidityPeriodHours = default(int?), int? StoreInvoiceId = default(int?))
        {
            // Notes is only assigned when non-null, so a null argument leaves the property at its
            // own default of null. The effect is the same as a direct assignment, and the property
            // is left out of the serialized body.
            if (Notes != null)
                this.Notes = Notes;
            // A zero Amount is skipped here, and because of EmitDefaultValue=false a zero amount
            // is never written to the request. The field is absent from the payload rather than
            // sent as 0.
            if (Amount != default(decimal))
                this.Amount = Amount;
            // The nullable values are assigned unconditionally. Null means the field is omitted on
            // serialization, while 0 is sent as a real value.
            this.ValidityPeriodHours = ValidityPeriodHours;
            // StoreInvoiceId has the same nullable rule, so only null drops it from the request.
            this.StoreInvoiceId = StoreInvoiceId;
        }

        /// <summary>
        /// Примечание
        /// </summary>
        /// <value>Примечание</value>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Срок жизни ссылки в часах
        /// </summary>
        /// <value>Срок жизни ссылки в часах</value>
        [DataMember(Name="ValidityPeriodHours", EmitDefaultValue=false)]
        public int? ValidityPeriodHours { get; set; }
        /// <summary>
        /// Id счета магазина
        /// </summary>
        /// <value>Id счета магазина</value>
        [DataMember(Name="StoreInvoiceId", EmitDefaultValue=false)]
        public int? StoreInvoiceId { get; set; }
    }
}
