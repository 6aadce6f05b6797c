using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorPinnedDiscussViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorPinnedDiscussViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorPinnedDiscussViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorPinnedDiscussViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorPinnedDiscussViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorPinnedDiscussViewModel(TalvoTorWebModelsCaldeTorDiscussDataViewModel Discuss = default(TalvoTorWebModelsCaldeTorDiscussDataViewModel), DateTime? PinDate = default(DateTime?), TalvoTorWebModelsCaldeTorUserPublicDataViewModel PinByUser = default(TalvoTorWebModelsCaldeTorUserPublicDataViewModel))
        {
            this.Discuss = Discuss;
            this.PinDate = PinDate;
            this.PinByUser = PinByUser;
        }

        /// <summary>
        /// Gets or Sets Discuss
        /// </summary>
        [DataMember(Name="Discuss", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorDiscussDataViewModel Discuss { get; set; }

        /// <summary>
        /// Gets or Sets PinDate
        /// </summary>
        [DataMember(Name="PinDate", EmitDefaultValue=false)]
        public DateTime? PinDate { get; set; }

        /// <summary>
        /// Gets or Sets PinByUser
        /// </summary>
        [DataMember(Name="PinByUser", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserPublicDataViewModel PinByUser { get; set; }
    }
}
