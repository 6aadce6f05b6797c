using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel
    /// </summary>
    [DataContract] [MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel
    {
        /// <summary>
        /// Gets or Sets UserType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UserTypeEnum
        {
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            [EnumMember(Value = "1")]
            NUMBER_1 = 1
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel" /> class, its fields in the order the formatter reads them.
        /// </summary>
        public TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel(string Nickname = default(string), string Wmid = default(string), UserTypeEnum UserType = default(UserTypeEnum), TalvoTorWebModelsCaldeTorIconViewModel Icon = default(TalvoTorWebModelsCaldeTorIconViewModel))
        {
            this.Nickname = Nickname;
            this.Wmid = Wmid;
            this.UserType = UserType;
            this.Icon = Icon;
        }

        /// <summary>
        /// Gets or Sets UserType
        /// </summary>
        [DataMember(Name="UserType", EmitDefaultValue=false)]
        public UserTypeEnum UserType { get; set; }

        /// <summary>
        /// Gets or Sets Nickname
        /// </summary>
        [DataMember(Name="Nickname", EmitDefaultValue=false)]
        public string Nickname { get; set; }

        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }

        /// <summary>
        /// Gets or Sets Icon
        /// </summary>
        [DataMember(Name="Icon", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorIconViewModel Icon { get; set; }
    }
}
