using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Модель для создания Псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesCreatePseudoPurseModel
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesCreatePseudoPurseModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesCreatePseudoPurseModel" /> class.
        /// </summary>
        /// <param name="Type">Тип Псевдо кошелька.</param>
        /// <param name="Notes">Примечания.</param>
        /// <param name="SystemId">Идентификатор системы.</param>
        public TalvoTorWebModelsPursesCreatePseudoPurseModel(string Type = null, string Notes = null, int SystemId = default(int))
        {
            // Strings are assigned only when non-null, and SystemId only when non-zero. Omitted or
            // default values are all left out of the request body.
            if (Type != null)
                this.Type = Type;
            if (Notes != null)
                this.Notes = Notes;
            if (SystemId != default(int))
                this.SystemId = SystemId;
        }

        /// <summary>
        /// Тип Псевдо кошелька
        /// </summary>
        /// <value>Тип Псевдо кошелька</value>
        [DataMember(Name="Type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Примечания
        /// </summary>
        /// <value>Примечания</value>
        [DataMember(Name="Notes", EmitDefaultValue=false)]
        public string Notes { get; set; }
        /// <summary>
        /// Идентификатор системы
        /// </summary>
        /// <value>Идентификатор системы</value>
        [DataMember(Name="SystemId", EmitDefaultValue=false)]
        public int SystemId { get; set; }
    }
}
