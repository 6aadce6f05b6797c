using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using MessagePack;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// A country and its regions. Regions is a list of nullable ints and can hold null entries.
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsTelepayLocationModel 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayLocationModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsTelepayLocationModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsTelepayLocationModel" /> class.
        /// </summary>
        /// <param name="CountryId">CountryId.</param>
        /// <param name="Regions">Regions.</param>
        public TalvoTorWebModelsTelepayLocationModel(int CountryId = default (int), List<int?> Regions = default(List<int?>))
        {
            // CountryId 0 is never emitted, so 0 cannot be used as a real country id over JSON.
            if (CountryId != default (int))
            {
                this.CountryId = CountryId;
            }
            // The list is stored by reference, not copied.
            this.Regions = Regions;
        }

        /// <summary>
        /// Gets or Sets CountryId
        /// </summary>
        [DataMember(Name="CountryId", EmitDefaultValue=false)]
        public int CountryId { get; set; }

        /// <summary>
        /// Gets or Sets Regions
        /// </summary>
        [DataMember(Name="Regions", EmitDefaultValue=false)]
        public List<int?> Regions { get; set; }
    }
}
