using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using MessagePack;
using MessagePack.Resolvers;
using MessagePack.Formatters;

namespace IO.Swagger.Model
{
    /// <summary>
    /// 
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMegasellerPlaceModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerPlaceModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMegasellerPlaceModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMegasellerPlaceModel" /> class.
        /// </summary>
        /// <param name="Id">Id (default to 0).</param>
        /// <param name="Name">Name.</param>
        /// <param name="ObjectType">ObjectType.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Phone">Phone.</param>
        /// <param name="Site">Site.</param>
        /// <param name="BeginServingHour">BeginServingHour.</param>
        /// <param name="EndServingHour">EndServingHour.</param>
        /// <param name="WorkingDays">WorkingDays.</param>
        /// <param name="Latitude">Latitude.</param>
        /// <param name="Longitude">Longitude.</param>
        /// <param name="Metros">Metros.</param>
        public TalvoTorWebModelsMegasellerPlaceModel(int Id = 0, string Name = null, string ObjectType = null, string Address = null, string Phone = null, string Site = null, string BeginServingHour = null, string EndServingHour = null, string WorkingDays = null, double? Latitude = default(double?), double? Longitude = default(double?), List<TalvoTorWebModelsMegasellerMetroModel> Metros = null)
        {
            // use default value if no "Id" provided
            if (Id != 0)
            {
                // Id 0 stays at its default and is not serialized.
                this.Id = Id;
            }
            // All remaining fields are stored unchecked. The hours and working days are free
            // strings that are not parsed here.
            this.Name = Name;
            this.ObjectType = ObjectType;
            this.Address = Address;
            this.Phone = Phone;
            this.Site = Site;
            this.BeginServingHour = BeginServingHour;
            this.EndServingHour = EndServingHour;
            this.WorkingDays = WorkingDays;
            // Latitude and Longitude are nullable, so a coordinate of exactly 0.0 is still
            // emitted. Only null is omitted.
            this.Latitude = Latitude;
            this.Longitude = Longitude;
            // The list is stored by reference, so later changes to the caller's list show up here.
            // A null list is omitted from output, while an empty list is written.
            this.Metros = Metros;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="Id", EmitDefaultValue=false)]
        public int Id { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name="Name", EmitDefaultValue=false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets ObjectType
        /// </summary>
        [DataMember(Name="ObjectType", EmitDefaultValue=false)]
        public string ObjectType { get; set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }

        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or Sets Site
        /// </summary>
        [DataMember(Name="Site", EmitDefaultValue=false)]
        public string Site { get; set; }

        /// <summary>
        /// Gets or Sets BeginServingHour
        /// </summary>
        [DataMember(Name="BeginServingHour", EmitDefaultValue=false)]
        public string BeginServingHour { get; set; }

        /// <summary>
        /// Gets or Sets EndServingHour
        /// </summary>
        [DataMember(Name="EndServingHour", EmitDefaultValue=false)]
        public string EndServingHour { get; set; }

        /// <summary>
        /// Gets or Sets WorkingDays
        /// </summary>
        [DataMember(Name="WorkingDays", EmitDefaultValue=false)]
        public string WorkingDays { get; set; }

        /// <summary>
        /// Gets or Sets Latitude
        /// </summary>
        [DataMember(Name="Latitude", EmitDefaultValue=false)]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or Sets Longitude
        /// </summary>
        [DataMember(Name="Longitude", EmitDefaultValue=false)]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or Sets Metros
        /// </summary>
        [DataMember(Name="Metros", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsMegasellerMetroModel> Metros { get; set; }
    }
}
