using System;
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
    /// TalvoTorWebModelsCaldeTorGroupInviteDescViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGroupInviteDescViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupInviteDescViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGroupInviteDescViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupInviteDescViewModel" /> class.
        /// </summary>
        /// <param name="Author">Author.</param>
        /// <param name="OfferId">OfferId.</param>
        /// <param name="DateCreated">DateCreated.</param>
        /// <param name="ContactsInGroup">ContactsInGroup.</param>
        public TalvoTorWebModelsCaldeTorGroupInviteDescViewModel(TalvoTorWebModelsCaldeTorUserPublicDataViewModel Author = default(TalvoTorWebModelsCaldeTorUserPublicDataViewModel), int OfferId = default(int), DateTime? DateCreated = default(DateTime?), TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel ContactsInGroup = default(TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel))
        {
            // An OfferId of 0 stays 0 and is omitted from the output because of
            // EmitDefaultValue=false. Any non-zero id, including a negative one, is stored and
            // written.
            if (OfferId != default(int))
            {
                this.OfferId = OfferId;
            }
            // Author and ContactsInGroup are kept by reference. A null Author or ContactsInGroup
            // is simply not written.
            this.Author = Author;
            // DateCreated is nullable, so only null is omitted and every actual date is written.
            this.DateCreated = DateCreated;
            this.ContactsInGroup = ContactsInGroup;
        }
        
        /// <summary>
        /// Gets or Sets Author
        /// </summary>
        [DataMember(Name="Author", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserPublicDataViewModel Author { get; set; }

        /// <summary>
        /// Gets or Sets OfferId
        /// </summary>
        [DataMember(Name="OfferId", EmitDefaultValue=false)]
        public int OfferId { get; set; }

        /// <summary>
        /// Gets or Sets DateCreated
        /// </summary>
        [DataMember(Name="DateCreated", EmitDefaultValue=false)]
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Gets or Sets ContactsInGroup
        /// </summary>
        [DataMember(Name="ContactsInGroup", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorBaseListViewOfUserPublicDataViewModel ContactsInGroup { get; set; }
    }
}
