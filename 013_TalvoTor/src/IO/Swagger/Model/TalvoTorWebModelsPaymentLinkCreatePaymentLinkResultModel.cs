using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Результат. Ссылка для оплаты и срок ее жизни
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel" /> class.
        /// </summary>
        /// <param name="ValidityPeriodHours">Срок жизни ссылки в часах.</param>
        /// <param name="Link">Ссылка для оплаты.</param>
        public TalvoTorWebModelsPaymentLinkCreatePaymentLinkResultModel(int ValidityPeriodHours = default(int), string Link = null)
        {
            // A zero ValidityPeriodHours leaves the property at 0, and EmitDefaultValue=false
            // means 0 is not written back out. A lifetime of 0 hours cannot be told apart from an
            // absent one.
            if (ValidityPeriodHours != default(int))
                this.ValidityPeriodHours = ValidityPeriodHours;
            // Link is assigned directly, so null stays null and is omitted when serialized.
            this.Link = Link;
        }

        /// <summary>
        /// Срок жизни ссылки в часах
        /// </summary>
        /// <value>Срок жизни ссылки в часах</value>
        [DataMember(Name="ValidityPeriodHours", EmitDefaultValue=false)]
        public int ValidityPeriodHours { get; set; }
        /// <summary>
        /// Ссылка для оплаты
        /// </summary>
        /// <value>Ссылка для оплаты</value>
        [DataMember(Name="Link", EmitDefaultValue=false)]
        public string Link { get; set; }
    }
}
