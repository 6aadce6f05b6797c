using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorDiscussNewViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorDiscussNewViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussNewViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorDiscussNewViewModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorDiscussNewViewModel" /> class.
        /// </summary>
        /// <param name="Id">Id.</param>
        /// <param name="ParentId">ParentId.</param>
        public TalvoTorWebModelsCaldeTorDiscussNewViewModel(int Id = default(int), int? ParentId = default(int?))
        {
            // An Id of zero is skipped and not emitted.
            if(Id != default(int))
            {
                this.Id = Id;
            }
            // ParentId is nullable, so null means no parent and is omitted from the JSON, while 0
            // is still written.
            this.ParentId = ParentId;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// Gets or Sets ParentId
        /// </summary>
        [DataMember(Name="ParentId", EmitDefaultValue=false)]
        public int? ParentId { get; set; }
    }
}
