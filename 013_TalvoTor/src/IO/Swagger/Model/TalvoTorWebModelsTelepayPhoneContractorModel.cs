using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Pairs a contractor id with an account string.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayPhoneContractorModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPhoneContractorModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayPhoneContractorModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayPhoneContractorModel" /> class.
        /// </summary>
        /// <param name="Contractor">Contractor.</param>
        /// <param name="Account">Account.</param>
        public TalvoTorWebModelsTelepayPhoneContractorModel(int Contractor = default (int), string Account = default(string))
        {
            // Contractor 0 is omitted from JSON and reads back as 0.
            if (Contractor != default (int))
            {
                this.Contractor = Contractor;
            }
            // Account is stored as given. Null is omitted.
            this.Account = Account;
        }

        /// <summary>
        /// Gets or Sets Contractor
        /// </summary>
        [DataMember(Name="Contractor", EmitDefaultValue=false)]
        public int Contractor { get; set; }

        /// <summary>
        /// Gets or Sets Account
        /// </summary>
        [DataMember(Name="Account", EmitDefaultValue=false)]
        public string Account { get; set; }
    }
}
