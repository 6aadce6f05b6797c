/*
 * A country id with the ids of its regions, built from the generated location model by taking the
 * Value of each region entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using IO.Swagger.Model;
using MessagePack;

namespace TalvoTor.Api.Core.Telepay
{
    [DataContract]
    [MessagePackObject(true)]
    public class TelepayLocation
    {
        public TelepayLocation()
        {
        }

        public TelepayLocation(TalvoTorWebModelsTelepayLocationModel c)
        {
            CountryId = c.CountryId;
            // A null Regions list on the model makes LINQ throw here.
            Regions = c.Regions.Select(x => x.Value).ToList();
        }

        [DataMember(Name = "CountryId", EmitDefaultValue = false)]
        public int CountryId { get; set; }

        [DataMember(Name = "Regions", EmitDefaultValue = false)]
        public List<int> Regions { get; set; }
    }
}
