using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Платежная система псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesPseudoPurseSystem
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesPseudoPurseSystem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesPseudoPurseSystem" /> class.
        /// </summary>
        /// <param name="Id">Идентификатор.</param>
        /// <param name="Types">Доступные типы псевдо кошелька.</param>
        public TalvoTorWebModelsPursesPseudoPurseSystem(int Id = default(int), List<TalvoTorWebModelsPursesPseudoPurseType> Types = null)
        {
            // Id 0 is skipped and never emitted. Types is stored by reference, and null is
            // omitted.
            if (Id != default(int))
                this.Id = Id;
            this.Types = Types;
        }

        /// <summary>
        /// Идентификатор
        /// </summary>
        /// <value>Идентификатор</value>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }
        /// <summary>
        /// Доступные типы псевдо кошелька
        /// </summary>
        /// <value>Доступные типы псевдо кошелька</value>
        [DataMember(Name="Types", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsPursesPseudoPurseType> Types { get; set; }
    }
}
