using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using MessagePack;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorNotificationEntityViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorNotificationEntityViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorNotificationEntityViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorNotificationEntityViewModel" /> class.
        /// </summary>
        /// <param name="EventItem">EventItem.</param>
        /// <param name="Discuss">Discuss.</param>
        /// <param name="Reactions">Reactions.</param>
        /// <param name="Text">Text.</param>
        public TalvoTorWebModelsCaldeTorNotificationEntityViewModel(TalvoTorWebModelsCaldeTorEventViewModel EventItem = default(TalvoTorWebModelsCaldeTorEventViewModel), TalvoTorWebModelsCaldeTorDiscussDataViewModel Discuss = default(TalvoTorWebModelsCaldeTorDiscussDataViewModel), TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel Reactions = default(TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel), string Text = default(string))
        {
            // All four members are optional and assigned as given. Each one is left out of the
            // output when it is null, and the objects are kept by reference.
            this.EventItem = EventItem;
            this.Discuss = Discuss;
            this.Reactions = Reactions;
            // A null Text is omitted, but an empty Text is written.
            this.Text = Text;
        }
        
        /// <summary>
        /// Gets or Sets EventItem
        /// </summary>
        [DataMember(Name="EventItem", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorEventViewModel EventItem { get; set; }

        /// <summary>
        /// Gets or Sets Discuss
        /// </summary>
        [DataMember(Name="Discuss", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorDiscussDataViewModel Discuss { get; set; }

        /// <summary>
        /// Gets or Sets Reactions
        /// </summary>
        [DataMember(Name="Reactions", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorNotificationEntityReactionsViewModel Reactions { get; set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [DataMember(Name="Text", EmitDefaultValue=false)]
        public string Text { get; set; }
    }
}
