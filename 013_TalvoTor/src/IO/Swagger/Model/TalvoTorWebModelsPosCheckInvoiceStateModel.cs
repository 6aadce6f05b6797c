using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель статуса счета
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPosCheckInvoiceStateModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPosCheckInvoiceStateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPosCheckInvoiceStateModel" /> class.
        /// </summary>
        /// <param name="InvoiceId">Идентификатор счета.</param>
        /// <param name="State">Состояние.</param>
        /// <param name="PaymentSystemId">Id платежной системы.</param>
        /// <param name="OrderId">Ид заказа в Store.</param>
        public TalvoTorWebModelsPosCheckInvoiceStateModel(long InvoiceId = default(long), int State = default(int), int PaymentSystemId = default(int), long OrderId = default(long))
        {
            // All four fields are value types. Any that equal 0 stay 0 and are left out on
            // serialization, so a reader must treat a missing field as 0.
            if (InvoiceId != default(long))
                this.InvoiceId = InvoiceId;
            // State 0 is indistinguishable from an absent State after a round trip, because 0 is
            // never emitted.
            if (State != default(int))
                this.State = State;
            if (PaymentSystemId != default(int))
                this.PaymentSystemId = PaymentSystemId;
            if (OrderId != default(long))
                this.OrderId = OrderId;
        }

        /// <summary>
        /// Идентификатор счета
        /// </summary>
        /// <value>Идентификатор счета</value>
        [DataMember(Name="InvoiceId", EmitDefaultValue=false)]
        public long InvoiceId { get; set; }
        /// <summary>
        /// Состояние
        /// </summary>
        /// <value>Состояние</value>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public int State { get; set; }
        /// <summary>
        /// Id платежной системы
        /// </summary>
        /// <value>Id платежной системы</value>
        [DataMember(Name="PaymentSystemId", EmitDefaultValue=false)]
        public int PaymentSystemId { get; set; }
        /// <summary>
        /// Ид заказа в Store
        /// </summary>
        /// <value>Ид заказа в Store</value>
        [DataMember(Name="OrderId", EmitDefaultValue=false)]
        public long OrderId { get; set; }
    }
}
