using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Результат создания POS платежа
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPosPosPaymentCreateResult
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPosPosPaymentCreateResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPosPosPaymentCreateResult" /> class.
        /// </summary>
        /// <param name="InvoiceId">Ид счета.</param>
        /// <param name="PaymentSystemId">Ид платежной системы.</param>
        /// <param name="OrderId">Ид заказа в данной системе.</param>
        public TalvoTorWebModelsPosPosPaymentCreateResult(long InvoiceId = default(long), int PaymentSystemId = default(int), long OrderId = default(long))
        {
            // Zero identifiers are skipped and never serialized. A result with InvoiceId 0 arrives
            // with no InvoiceId member.
            if (InvoiceId != default(long))
                this.InvoiceId = InvoiceId;
            if (PaymentSystemId != default(int))
                this.PaymentSystemId = PaymentSystemId;
            if (OrderId != default(long))
                this.OrderId = OrderId;
        }

        /// <summary>
        /// Ид счета
        /// </summary>
        /// <value>Ид счета</value>
        [DataMember(Name="InvoiceId", EmitDefaultValue=false)]
        public long InvoiceId { get; set; }
        /// <summary>
        /// Ид платежной системы
        /// </summary>
        /// <value>Ид платежной системы</value>
        [DataMember(Name="PaymentSystemId", EmitDefaultValue=false)]
        public int PaymentSystemId { get; set; }
        /// <summary>
        /// Ид заказа в данной системе
        /// </summary>
        /// <value>Ид заказа в данной системе</value>
        [DataMember(Name="OrderId", EmitDefaultValue=false)]
        public long OrderId { get; set; }
    }
}
