using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Данные платежа для авторизации вывода
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPaymerPayoffDetailsModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPaymerPayoffDetailsModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPaymerPayoffDetailsModel" /> class.
        /// </summary>
        /// <param name="Purse">Кошелек.</param>
        /// <param name="Number">Номер кошелька.</param>
        /// <param name="Amount">Сумма.</param>
        public TalvoTorWebModelsPaymerPayoffDetailsModel(string Purse = null, string Number = null, decimal Amount = default(decimal))
        {
            // A zero Amount is left unassigned, which gives the same 0. Since defaults are not
            // emitted, a payout details object with Amount 0 carries no Amount field at all.
            if (Amount != default(decimal))
                this.Amount = Amount;
            // Purse and Number are copied as given, including null. A null value drops the field
            // from the serialized output.
            this.Purse = Purse;
            this.Number = Number;
        }

        /// <summary>
        /// Кошелек
        /// </summary>
        /// <value>Кошелек</value>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }
        /// <summary>
        /// Номер кошелька
        /// </summary>
        /// <value>Номер кошелька</value>
        [DataMember(Name="Number", EmitDefaultValue=false)]
        public string Number { get; set; }
        /// <summary>
        /// Сумма
        /// </summary>
        /// <value>Сумма</value>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public decimal Amount { get; set; }
    }
}
