using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Результат операции удаления Псевдо кошелька
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsPursesDeletePseudoPurseResult
    {
        /// <summary>
        /// default constructor
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPursesDeletePseudoPurseResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPursesDeletePseudoPurseResult" /> class.
        /// </summary>
        /// <param name="EmNoteNumber">Номер Псевдо кошелька.</param>
        /// <param name="EmNoteCode">Код Псевдо кошелька.</param>
        public TalvoTorWebModelsPursesDeletePseudoPurseResult(string EmNoteNumber = null, string EmNoteCode = null)
        {
            // Both strings are copied as given. A null value means the member is absent from
            // serialized output.
            this.EmNoteNumber = EmNoteNumber;
            this.EmNoteCode = EmNoteCode;
        }

        /// <summary>
        /// Номер Псевдо кошелька
        /// </summary>
        /// <value>Номер Псевдо кошелька</value>
        [DataMember(Name="EmNoteNumber", EmitDefaultValue=false)]
        public string EmNoteNumber { get; set; }
        /// <summary>
        /// Код Псевдо кошелька
        /// </summary>
        /// <value>Код Псевдо кошелька</value>
        [DataMember(Name="EmNoteCode", EmitDefaultValue=false)]
        public string EmNoteCode { get; set; }
    }
}
