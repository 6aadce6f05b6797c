using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель для подтверждения создания кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesConfirmModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesConfirmModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesConfirmModel" /> class.
        /// </summary>
        /// <param name="Code">Код подтверждения.</param>
        public TalvoTorWebModelsPursesConfirmModel(string Code = null)
        {
            // Code is assigned only when non-null. A null Code leaves the property null and omits
            // it from the request.
            if (Code != null)
                this.Code = Code;
        }

        /// <summary>
        /// Код подтверждения
        /// </summary>
        /// <value>Код подтверждения</value>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public string Code { get; set; }
    }
}
