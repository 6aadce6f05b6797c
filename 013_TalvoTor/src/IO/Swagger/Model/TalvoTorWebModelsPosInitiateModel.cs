using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель создания POS платежа
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPosInitiateModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPosInitiateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPosInitiateModel" /> class.
        /// </summary>
        /// <param name="AgentId">Ид аффилиата.</param>
        /// <param name="PosId">Номер POS.</param>
        /// <param name="OrderId">Ид заказа в данной системе.</param>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Crc">Контрольная сумма.</param>
        public TalvoTorWebModelsPosInitiateModel(int AgentId = default(int), string PosId = null, long OrderId = default(long), decimal Amount = default(decimal), int Crc = default(int))
        {
            // Each guard leaves the property at its type default when the argument is default.
            // Defaults are not emitted, so a zero AgentId, OrderId, Amount or Crc is absent from
            // the request.
            if (AgentId != default(int))
                this.AgentId = AgentId;
            if (PosId != null)
                this.PosId = PosId;
            if (OrderId != default(long))
                this.OrderId = OrderId;
            if (Amount != default(decimal))
                this.Amount = Amount;
            // Crc 0 is omitted like the other zero values. A checksum that happens to equal 0 is
            // not sent as a field.
            if (Crc != default(int))
                this.Crc = Crc;
        }

        /// <summary>
        /// Ид аффилиата
        /// </summary>
        /// <value>Ид аффилиата</value>
        [DataMember(Name="AgentId", EmitDefaultValue=false)]
        public int AgentId { get; set; }
        /// <summary>
        /// Номер POS
        /// </summary>
        /// <value>Номер POS</value>
        [DataMember(Name="PosId", EmitDefaultValue=false)]
        public string PosId { get; set; }
        /// <summary>
        /// Ид заказа в данной системе
        /// </summary>
        /// <value>Ид заказа в данной системе</value>
        [DataMember(Name="OrderId", EmitDefaultValue=false)]
        public long OrderId { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Контрольная сумма
        /// </summary>
        /// <value>Контрольная сумма</value>
        [DataMember(Name="Crc", EmitDefaultValue=false)]
        public int Crc { get; set; }
    }
}
