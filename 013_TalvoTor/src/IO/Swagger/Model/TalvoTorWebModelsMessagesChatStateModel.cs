using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMessagesChatStateModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatStateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesChatStateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesChatStateModel" /> class.
        /// </summary>
        /// <param name="MaxReadMsgId">MaxReadMsgId (default to 0).</param>
        public TalvoTorWebModelsMessagesChatStateModel(long MaxReadMsgId = 0L)
        {
            // use default value if no "MaxReadMsgId" provided
            if (MaxReadMsgId != 0L)
            {
                // MaxReadMsgId 0 is skipped and not serialized, so a chat with nothing read sends
                // an empty object.
                this.MaxReadMsgId = MaxReadMsgId;
            }
        }

        /// <summary>
        /// Gets or Sets MaxReadMsgId
        /// </summary>
        [DataMember(Name="MaxReadMsgId", EmitDefaultValue=false)]
        public long MaxReadMsgId { get; set; }
    }
}
