/*
 * Compact serializable view of a Telepay contractor. One constructor builds it from the generated
 * frontend model, turning location models into TelepayLocation and category entries into plain
 * ints. The other copies an existing instance, keeping the same list objects.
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
    public class ShortContractor
    {
        /// <summary>
        /// EmitDefaultValue false leaves zero Id or Rank and false Enabled out of DataContract
        /// output.
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember(Name = "Logo", EmitDefaultValue = false)]
        public string Logo { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Rank", EmitDefaultValue = false)]
        public int Rank { get; set; }

        [DataMember(Name = "ServiceName", EmitDefaultValue = false)]
        public string ServiceName { get; set; }

        [DataMember(Name = "Names", EmitDefaultValue = false)]
        public List<string> Names { get; set; }

        [DataMember(Name = "GeoData", EmitDefaultValue = false)]
        public List<TelepayLocation> GeoData { get; set; }

        [DataMember(Name = "Categories", EmitDefaultValue = false)]
        public List<int> Categories { get; set; }

        [DataMember(Name = "Currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        [DataMember(Name = "Enabled", EmitDefaultValue = false)]
        public bool Enabled { get; set; }

        public ShortContractor()
        {
        }

        public ShortContractor(TalvoTorWebModelsTelepayFrontendContractorModel c)
        {
            Id = c.Id;
            Logo = c.Logo;
            ServiceName = c.ServiceName;
            Name = c.Name;
            Rank = c.Rank;
            // Names is taken by reference, so it stays shared with the source model.
            Names = c.Names;
            // A null GeoData or Categories list on the model makes LINQ throw here.
            GeoData = c.GeoData.Select(x => new TelepayLocation(x)).ToList();
            Categories = c.Categories.Select(x => x.Value).ToList();
            Currency = c.Currency;
            Enabled = c.Enabled;
        }

        /// <summary>
        /// Shallow copy: Names, GeoData and Categories refer to the same lists as the source, so
        /// changing an item in either one shows in both.
        /// </summary>
        public ShortContractor(ShortContractor c)
        {
            Id = c.Id;
            Logo = c.Logo;
            ServiceName = c.ServiceName;
            Rank = c.Rank;
            Name = c.Name;
            Names = c.Names;
            GeoData = c.GeoData;
            Categories = c.Categories;
            Currency = c.Currency;
            Enabled = c.Enabled;
        }
    }
}
