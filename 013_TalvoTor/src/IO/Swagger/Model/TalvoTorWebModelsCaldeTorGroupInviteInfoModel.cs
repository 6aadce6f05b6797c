using System;
using System.Collections.Generic;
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
    /// TalvoTorWebModelsCaldeTorGroupInviteInfoModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorGroupInviteInfoModel
    {
        /// <summary>
        /// Gets or Sets Visibility
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum VisibilityEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_1 for 1
            /// </summary>
            [EnumMember(Value = "1")]
            NUMBER_1 = 1,
            /// <summary>
            /// Enum NUMBER_2 for 2
            /// </summary>
            [EnumMember(Value = "2")]
            NUMBER_2 = 2,
            /// <summary>
            /// Enum NUMBER_3 for 3
            /// </summary>
            [EnumMember(Value = "3")]
            NUMBER_3 = 3        }

        /// <summary>
        /// Gets or Sets Visibility
        /// </summary>
        [DataMember(Name="Visibility", EmitDefaultValue=false)]
        public VisibilityEnum Visibility { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupInviteInfoModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorGroupInviteInfoModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorGroupInviteInfoModel" /> class.
        /// </summary>
        /// <param name="Icons">Icons.</param>
        /// <param name="Invite">Invite.</param>
        /// <param name="Name">Name.</param>
        /// <param name="Uid">Uid.</param>
        /// <param name="Visibility">Visibility.</param>
        public TalvoTorWebModelsCaldeTorGroupInviteInfoModel(List<TalvoTorWebModelsCaldeTorIconViewModel> Icons = default(List<TalvoTorWebModelsCaldeTorIconViewModel>), TalvoTorWebModelsCaldeTorGroupInviteDescViewModel Invite = default(TalvoTorWebModelsCaldeTorGroupInviteDescViewModel), string Name = default(string), string Uid = default(string), VisibilityEnum Visibility = VisibilityEnum.NUMBER_0)
        {
            // Visibility NUMBER_0 is the default. It is never emitted, and a reader that finds the
            // field missing gets NUMBER_0 back.
            if (Visibility != default(VisibilityEnum))
            {
                // Values 1 to 3 are written as the strings "1" to "3" through StringEnumConverter
                // and EnumMember.
                this.Visibility = Visibility;
            }
            // The Icons list is stored by reference, not copied. A null list is omitted, but an
            // empty list is still written.
            this.Icons = Icons;
            this.Invite = Invite;
            // Name and Uid are written only when non-null; an empty string is still emitted.
            this.Name = Name;
            this.Uid = Uid;
        }
        
        /// <summary>
        /// Gets or Sets Icons
        /// </summary>
        [DataMember(Name="Icons", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCaldeTorIconViewModel> Icons { get; set; }

        /// <summary>
        /// Gets or Sets Invite
        /// </summary>
        [DataMember(Name="Invite", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorGroupInviteDescViewModel Invite { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Uid
        /// </summary>
        [DataMember(Name="Uid", EmitDefaultValue=false)]
        public string Uid { get; set; }
    }
}
