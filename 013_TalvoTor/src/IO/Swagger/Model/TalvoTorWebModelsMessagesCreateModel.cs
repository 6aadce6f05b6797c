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
    public class TalvoTorWebModelsMessagesCreateModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesCreateModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMessagesCreateModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMessagesCreateModel" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Message">Message.</param>
        /// <param name="QuoteText">QuoteText.</param>
        /// <param name="QuoteId">QuoteId (default to 0).</param>
        /// <param name="ForwardId">ForwardId (default to 0).</param>
        /// <param name="AddForwardAuthor">AddForwardAuthor (default to false).</param>
        public TalvoTorWebModelsMessagesCreateModel(string Wmid = null, string Message = null, string QuoteText = null, long QuoteId = 0L, long ForwardId = 0L, bool AddForwardAuthor = false)
        {
            // Unlike most string fields in these models, Wmid is guarded by a null check. Skipping
            // null leaves the property at null, which is the same result as assigning it.
            if (Wmid != null)
            {
                this.Wmid = Wmid;
            }
            // The null check on Message has the same effect: a null Message stays null and is
            // omitted from JSON.
            if (Message != null)
            {
                this.Message = Message;
            }
            // use default value if no "QuoteId" provided
            if (QuoteId != 0L)
            {
                // QuoteId 0 is skipped and never emitted, so a missing key reads back as 0.
                this.QuoteId = QuoteId;
            }
            // use default value if no "ForwardId" provided
            if (ForwardId != 0L)
            {
                // ForwardId 0 is handled the same way and is left out of output.
                this.ForwardId = ForwardId;
            }
            // use default value if no "AddForwardAuthor" provided
            if (AddForwardAuthor)
            {
                // Only true is stored. AddForwardAuthor=false is not written to JSON.
                this.AddForwardAuthor = AddForwardAuthor;
            }
            // QuoteText is assigned without a check and is sent independently of QuoteId.
            this.QuoteText = QuoteText;
        }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Message
        /// </summary>
        [DataMember(Name="Message", EmitDefaultValue=false)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or Sets QuoteText
        /// </summary>
        [DataMember(Name="QuoteText", EmitDefaultValue=false)]
        public string QuoteText { get; set; }

        /// <summary>
        /// Gets or Sets QuoteId
        /// </summary>
        [DataMember(Name="QuoteId", EmitDefaultValue=false)]
        public long QuoteId { get; set; }

        /// <summary>
        /// Gets or Sets ForwardId
        /// </summary>
        [DataMember(Name="ForwardId", EmitDefaultValue=false)]
        public long ForwardId { get; set; }

        /// <summary>
        /// Gets or Sets AddForwardAuthor
        /// </summary>
        [DataMember(Name="AddForwardAuthor", EmitDefaultValue=false)]
        public bool AddForwardAuthor { get; set; }
    }
}
