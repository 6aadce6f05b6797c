using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// A bank taking part in fast bank transfers. Every field is a string and is copied as given,
    /// with null ones left out of the output.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpBankModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpBankModel" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpBankModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpBankModel" /> class.
        /// </summary>
        /// <param name="MemberId">MemberId.</param>
        /// <param name="MemberName">MemberName.</param>
        /// <param name="MemberType">MemberType.</param>
        /// <param name="MemberNameRus">MemberNameRus.</param>
        public TalvoTorWebModelsSbpBankModel(string MemberId = default(string), string MemberName = default(string), string MemberType = default(string), string MemberNameRus = default(string)) {
            // There is no check here; an empty or null MemberId is kept.
            this.MemberId = MemberId;
            this.MemberName = MemberName;
            this.MemberType = MemberType;
            this.MemberNameRus = MemberNameRus;
        }
        
        /// <summary>
        /// Gets or Sets MemberId
        /// </summary>
        [DataMember(Name="MemberId", EmitDefaultValue=false)]
        public string MemberId { get; set; }
        /// <summary>
        /// Gets or Sets MemberName
        /// </summary>
        [DataMember(Name="MemberName", EmitDefaultValue=false)]
        public string MemberName { get; set; }
        /// <summary>
        /// Gets or Sets MemberType
        /// </summary>
        [DataMember(Name="MemberType", EmitDefaultValue=false)]
        public string MemberType { get; set; }
        /// <summary>
        /// Gets or Sets MemberNameRus
        /// </summary>
        [DataMember(Name="MemberNameRus", EmitDefaultValue=false)]
        public string MemberNameRus { get; set; }
    }
}
