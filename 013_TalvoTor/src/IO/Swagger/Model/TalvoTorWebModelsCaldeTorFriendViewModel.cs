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
    /// TalvoTorWebModelsCaldeTorFriendViewModel
    /// </summary>
    [DataContract, MessagePackObject(true)]
    public class TalvoTorWebModelsCaldeTorFriendViewModel
    {
        /// <summary>
        /// Gets or Sets UserType
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum UserTypeEnum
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
            NUMBER_1 = 1        }

        /// <summary>
        /// Gets or Sets UserType
        /// </summary>
        [DataMember(Name="UserType", EmitDefaultValue=false)]
        public UserTypeEnum UserType { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFriendViewModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCaldeTorFriendViewModel()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCaldeTorFriendViewModel" /> class.
        /// </summary>
        /// <param name="AttestatCode">AttestatCode.</param>
        /// <param name="Bl">Bl.</param>
        /// <param name="Tl">Tl.</param>
        /// <param name="Attestat">Attestat.</param>
        /// <param name="OnLine">OnLine.</param>
        /// <param name="LastLoginDate">LastLoginDate.</param>
        /// <param name="LastOnlineDate">LastOnlineDate.</param>
        /// <param name="Transactions">Transactions.</param>
        /// <param name="Nickname">Nickname.</param>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="UserType">UserType.</param>
        /// <param name="Icon">Icon.</param>
        public TalvoTorWebModelsCaldeTorFriendViewModel(int? AttestatCode = default(int?), int Bl = 0, int Tl = 0, string Attestat = default(string), string OnLine = default(string), DateTime? LastLoginDate = default(DateTime?), DateTime? LastOnlineDate = default(DateTime?), TalvoTorWebModelsCaldeTorUserTransactionsViewModel Transactions = default(TalvoTorWebModelsCaldeTorUserTransactionsViewModel), string Nickname = default(string), string Wmid = default(string), UserTypeEnum UserType = UserTypeEnum.NUMBER_0, TalvoTorWebModelsCaldeTorIconViewModel Icon = default(TalvoTorWebModelsCaldeTorIconViewModel))
        {
            // Bl, Tl and UserType are value types, so skipping the assignment when the argument
            // equals its default still leaves the property at that default. The guard changes
            // nothing about the result; each property ends up equal to its argument either way.
            if (Bl != default(int))
            {
                // With EmitDefaultValue=false a zero Bl is left out of the output. A reader then
                // gets 0 back, so a missing Bl and a zero Bl look the same after a round trip.
                this.Bl = Bl;
            }
            // Tl follows the same rule as Bl: zero is never written and comes back as zero.
            if (Tl != default(int))
            {
                this.Tl = Tl;
            }
            // NUMBER_0 is the enum's default, so it is never emitted. StringEnumConverter writes
            // other members through their EnumMember value, for example NUMBER_1 as the string
            // "1".
            if (UserType != default(UserTypeEnum))
            {
                this.UserType = UserType;
            }
            // Nullable and reference members are copied without a guard. Only null is left out of
            // the output, so an AttestatCode of 0 is still written.
            this.AttestatCode = AttestatCode;
            this.Attestat = Attestat;
            this.OnLine = OnLine;
            // A null date is omitted, while any non-null DateTime is written, including
            // DateTime.MinValue.
            this.LastLoginDate = LastLoginDate;
            this.LastOnlineDate = LastOnlineDate;
            // Transactions and Icon are stored by reference, so changes to the passed objects show
            // through this instance.
            this.Transactions = Transactions;
            this.Nickname = Nickname;
            this.Wmid = Wmid;
            this.Icon = Icon;
        }
        
        /// <summary>
        /// Gets or Sets AttestatCode
        /// </summary>
        [DataMember(Name="AttestatCode", EmitDefaultValue=false)]
        public int? AttestatCode { get; set; }

        /// <summary>
        /// Gets or Sets Bl
        /// </summary>
        [DataMember(Name="Bl", EmitDefaultValue=false)]
        public int Bl { get; set; }

        /// <summary>
        /// Gets or Sets Tl
        /// </summary>
        [DataMember(Name="Tl", EmitDefaultValue=false)]
        public int Tl { get; set; }

        /// <summary>
        /// Gets or Sets Attestat
        /// </summary>
        [DataMember(Name="Attestat", EmitDefaultValue=false)]
        public string Attestat { get; set; }

        /// <summary>
        /// Gets or Sets OnLine
        /// </summary>
        [DataMember(Name="OnLine", EmitDefaultValue=false)]
        public string OnLine { get; set; }

        /// <summary>
        /// Gets or Sets LastLoginDate
        /// </summary>
        [DataMember(Name="LastLoginDate", EmitDefaultValue=false)]
        public DateTime? LastLoginDate { get; set; }

        /// <summary>
        /// Gets or Sets LastOnlineDate
        /// </summary>
        [DataMember(Name="LastOnlineDate", EmitDefaultValue=false)]
        public DateTime? LastOnlineDate { get; set; }

        /// <summary>
        /// Gets or Sets Transactions
        /// </summary>
        [DataMember(Name="Transactions", EmitDefaultValue=false)]
        public TalvoTorWebModelsCaldeTorUserTransactionsViewModel Transactions { get; set; }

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
