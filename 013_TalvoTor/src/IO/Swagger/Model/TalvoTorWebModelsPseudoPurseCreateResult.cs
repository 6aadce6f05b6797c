using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Результат создания Псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPseudoPurseCreateResult
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPseudoPurseCreateResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPseudoPurseCreateResult" /> class.
        /// </summary>
        /// <param name="Purse">Псевдо кошелек.</param>
        /// <param name="ConfirmationRequired">Подтверждение необходимо.</param>
        /// <param name="Alert">Предупреждение.</param>
        /// <param name="ConfirmationLength">Длинна кода подтверждения.</param>
        /// <param name="Id">Идентификатор.</param>
        public TalvoTorWebModelsPseudoPurseCreateResult(TalvoTorWebModelsPursesPseudoPurse Purse = null, bool ConfirmationRequired = default(bool), string Alert = null, int ConfirmationLength = default(int), long Id = default(long))
        {
            // ConfirmationRequired false is the default and is not emitted. Only true appears in
            // serialized output.
            if (ConfirmationRequired != default(bool))
                this.ConfirmationRequired = ConfirmationRequired;
            // ConfirmationLength 0 and Id 0 are likewise left out of the serialized form.
            if (ConfirmationLength != default(int))
                this.ConfirmationLength = ConfirmationLength;
            if (Id != default(long))
                this.Id = Id;
            // The reference fields are assigned as given. Null Purse or Alert is omitted on
            // output.
            this.Purse = Purse;
            this.Alert = Alert;
        }

        /// <summary>
        /// Псевдо кошелек
        /// </summary>
        /// <value>Псевдо кошелек</value>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public TalvoTorWebModelsPursesPseudoPurse Purse { get; set; }
        /// <summary>
        /// Подтверждение необходимо
        /// </summary>
        /// <value>Подтверждение необходимо</value>
        [DataMember(Name="ConfirmationRequired", EmitDefaultValue=false)]
        public bool ConfirmationRequired { get; set; }
        /// <summary>
        /// Предупреждение
        /// </summary>
        /// <value>Предупреждение</value>
        [DataMember(Name="Alert", EmitDefaultValue=false)]
        public string Alert { get; set; }
        /// <summary>
        /// Длинна кода подтверждения
        /// </summary>
        /// <value>Длинна кода подтверждения</value>
        [DataMember(Name="ConfirmationLength", EmitDefaultValue=false)]
        public int ConfirmationLength { get; set; }
        /// <summary>
        /// Идентификатор
        /// </summary>
        /// <value>Идентификатор</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public long Id { get; set; }
    }
}
