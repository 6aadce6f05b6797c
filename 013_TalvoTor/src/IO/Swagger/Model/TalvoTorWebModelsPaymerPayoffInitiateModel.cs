using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель инициирования вывода
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPaymerPayoffInitiateModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPaymerPayoffInitiateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPaymerPayoffInitiateModel" /> class.
        /// </summary>
        /// <param name="Purse">Кошелек.</param>
        /// <param name="Amount">Сумма.</param>
        /// <param name="Number">Номер получателя.</param>
        /// <param name="Code">Код.</param>
        public TalvoTorWebModelsPaymerPayoffInitiateModel(string Purse = null, decimal Amount = default(decimal), string Number = null, string Code = null)
        {
            // Every argument is guarded against its default. Each property keeps null or 0 when
            // not supplied, and those values are then omitted from the request body by
            // EmitDefaultValue=false.
            if (Purse != null)
                this.Purse = Purse;
            // A payout of 0 cannot be sent. The field is dropped instead of being transmitted as
            // 0.
            if (Amount != default(decimal))
                this.Amount = Amount;
            if (Number != null)
                this.Number = Number;
            if (Code != null)
                this.Code = Code;
        }

        /// <summary>
        /// Кошелек
        /// </summary>
        /// <value>Кошелек</value>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
        /// <summary>
        /// Номер получателя
        /// </summary>
        /// <value>Номер получателя</value>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }
        /// <summary>
        /// Код
        /// </summary>
        /// <value>Код</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}
