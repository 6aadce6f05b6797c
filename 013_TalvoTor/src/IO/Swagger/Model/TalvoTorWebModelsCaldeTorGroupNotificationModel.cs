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
    /// TalvoTorWebModelsCaldeTorGroupNotificationModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGroupNotificationModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupNotificationModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGroupNotificationModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupNotificationModel" /> class.
        /// </summary>
        /// <param name="Uid">Uid.</param>
        /// <param name="NewEvents">NewEvents.</param>
        /// <param name="NewDiscussions">NewDiscussions.</param>
        public TalvoTorWebModelsCaldeTorGroupNotificationModel(string Uid = default(string), int NewEvents = default(int), int NewDiscussions = default(int))
        {
            // A zero counter is not emitted, so "no new events" shows up as a missing field. The
            // reader restores it as 0.
            if (NewEvents != default(int))
            {
                this.NewEvents = NewEvents;
            }
            // NewDiscussions follows the same rule: 0 is omitted and reads back as 0. A negative
            // value is stored and written unchanged.
            if (NewDiscussions != default(int))
            {
                this.NewDiscussions = NewDiscussions;
            }
            // Uid is omitted only when it is null.
            this.Uid = Uid;
        }
        
        /// <summary>
        /// Gets or Sets Uid
        /// </summary>
        [DataMember(Name="Uid", EmitDefaultValue=false)]
        public string Uid { get; set; }

        /// <summary>
        /// Gets or Sets NewEvents
        /// </summary>
        [DataMember(Name="NewEvents", EmitDefaultValue=false)]
        public int NewEvents { get; set; }

        /// <summary>
        /// Gets or Sets NewDiscussions
        /// </summary>
        [DataMember(Name="NewDiscussions", EmitDefaultValue=false)]
        public int NewDiscussions { get; set; }
    }
}
