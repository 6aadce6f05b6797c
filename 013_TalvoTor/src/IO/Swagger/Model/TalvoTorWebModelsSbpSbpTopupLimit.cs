using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace IO.Swagger.Model
{
    /// <summary>
    /// Top-up limits for one pseudo-purse.
    /// </summary>
    [DataContract]
    [MessagePack.MessagePackObject(true)]
    public class TalvoTorWebModelsSbpSbpTopupLimit {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpTopupLimit" /> class.
        /// </summary>
        [JsonConstructor]
        public TalvoTorWebModelsSbpSbpTopupLimit() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsSbpSbpTopupLimit" /> class.
        /// </summary>
        /// <param name="PseudoPurseSystemId">PseudoPurseSystemId.</param>
        /// <param name="PseudoPurseType">PseudoPurseType.</param>
        /// <param name="Min">Min.</param>
        /// <param name="Max">Max.</param>
        public TalvoTorWebModelsSbpSbpTopupLimit(int PseudoPurseSystemId = default(int), string PseudoPurseType = default(string), decimal Min = default(decimal), decimal Max = default(decimal)) {
            // An id, Min or Max of 0 is neither assigned nor emitted. A Min of 0 therefore looks
            // the same as a missing Min, for example limits of 0 to 15000 go out with only Max.
            if(PseudoPurseSystemId != default(int))
            {
                this.PseudoPurseSystemId = PseudoPurseSystemId;
            }
            if(Min != default(decimal))
            {
                this.Min = Min;
            }
            if(Max != default(decimal))
            {
                this.Max = Max;
            }
            // The type string is copied as given, null included.
            this.PseudoPurseType = PseudoPurseType;
        }
        
        /// <summary>
        /// Gets or Sets PseudoPurseSystemId
        /// </summary>
        [DataMember(Name="PseudoPurseSystemId", EmitDefaultValue=false)]
        public int PseudoPurseSystemId { get; set; }
        /// <summary>
        /// Gets or Sets PseudoPurseType
        /// </summary>
        [DataMember(Name="PseudoPurseType", EmitDefaultValue=false)]
        public string PseudoPurseType { get; set; }
        /// <summary>
        /// Gets or Sets Min
        /// </summary>
        [DataMember(Name="Min", EmitDefaultValue=false)]
        public decimal Min { get; set; }
        /// <summary>
        /// Gets or Sets Max
        /// </summary>
        [DataMember(Name="Max", EmitDefaultValue=false)]
        public decimal Max { get; set; }
    }
}
