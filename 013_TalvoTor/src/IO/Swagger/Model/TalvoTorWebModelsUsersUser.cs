using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsUsersUser
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsUsersUser
    {
        /// <summary>
        /// Gets or Sets CreditLevel
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CreditLevelEnum
        {
            /// <summary>
            /// Enum NUMBER_0 for 0
            /// </summary>
            [EnumMember(Value = "0")]
            NUMBER_0 = 0,
            /// <summary>
            /// Enum NUMBER_10 for 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10,
            /// <summary>
            /// Enum NUMBER_20 for 20
            /// </summary>
            [EnumMember(Value = "20")]
            NUMBER_20 = 20,
            /// <summary>
            /// Enum NUMBER_30 for 30
            /// </summary>
            [EnumMember(Value = "30")]
            NUMBER_30 = 30,
            /// <summary>
            /// Enum NUMBER_40 for 40
            /// </summary>
            [EnumMember(Value = "40")]
            NUMBER_40 = 40
        }

        /// <summary>
        /// Gets or Sets CreditLevel
        /// </summary>
        [DataMember(Name="CreditLevel", EmitDefaultValue=false)]
        public CreditLevelEnum CreditLevel { get; set; }
        /// <summary>
        /// Gets or Sets CreditState
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum CreditStateEnum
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
            NUMBER_3 = 3,
            /// <summary>
            /// Enum NUMBER_4 for 4
            /// </summary>
            [EnumMember(Value = "4")]
            NUMBER_4 = 4,
            /// <summary>
            /// Enum NUMBER_10 for 10
            /// </summary>
            [EnumMember(Value = "10")]
            NUMBER_10 = 10
        }

        /// <summary>
        /// Gets or Sets CreditState
        /// </summary>
        [DataMember(Name="CreditState", EmitDefaultValue=false)]
        public CreditStateEnum CreditState { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUsersUser" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsUsersUser()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsUsersUser" /> class.
        /// </summary>
        /// <param name="Wmid">Wmid.</param>
        /// <param name="Nick">Nick.</param>
        /// <param name="BL">BL.</param>
        /// <param name="TL">TL.</param>
        /// <param name="CreditLevel">CreditLevel.</param>
        /// <param name="LastName">LastName.</param>
        /// <param name="FirstName">FirstName.</param>
        /// <param name="Country">Country.</param>
        /// <param name="City">City.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Company">Company.</param>
        /// <param name="Phone">Phone.</param>
        /// <param name="Fax">Fax.</param>
        /// <param name="Email">Email.</param>
        /// <param name="WebSite">WebSite.</param>
        /// <param name="Etc">Etc.</param>
        /// <param name="RegistrationDate">RegistrationDate.</param>
        /// <param name="LastActivityDate">LastActivityDate.</param>
        /// <param name="CreditState">CreditState.</param>
        public TalvoTorWebModelsUsersUser(string Wmid = null, string Nick = null, int BL = default(int), int TL = default(int), CreditLevelEnum CreditLevel = default(CreditLevelEnum), string LastName = null, string FirstName = null, string Country = null, string City = null, string Address = null, string Company = null, string Phone = null, string Fax = null, string Email = null, string WebSite = null, string Etc = null, DateTime RegistrationDate = default(DateTime), DateTime? LastActivityDate = null, CreditStateEnum CreditState = default(CreditStateEnum))
        {
            // A zero BL is skipped because it equals the property's own default, so the result is
            // the same whether or not the argument is given.
            if (BL != default(int))
            {
                this.BL = BL;
            }
            // Same guard for TL: zero leaves the property at zero, which is also its starting
            // value.
            if (TL != default(int))
            {
                this.TL = TL;
            }
            // NUMBER_0 is the enum default, so passing it explicitly has the same effect as
            // omitting it. Because of EmitDefaultValue=false, a user at credit level 0 has no
            // CreditLevel in the serialized output.
            if (CreditLevel != default(CreditLevelEnum))
            {
                this.CreditLevel = CreditLevel;
            }
            // A DateTime of default(DateTime), 0001-01-01, counts as "not given". Such a
            // RegistrationDate stays at that value and is left out of the output.
            if (RegistrationDate != default(DateTime))
            {
                this.RegistrationDate = RegistrationDate;
            }
            // NUMBER_0 is CreditStateEnum's default. As with CreditLevel, it is never set here and
            // never emitted, so readers must treat a missing CreditState as 0.
            if (CreditState != default(CreditStateEnum))
            {
                this.CreditState = CreditState;
            }
            // Reference-type and nullable members are assigned without a guard. A null argument
            // stores null, and EmitDefaultValue=false then drops the member from the output.
            this.Wmid = Wmid;
            this.Nick = Nick;
            this.LastName = LastName;
            this.FirstName = FirstName;
            this.Country = Country;
            this.City = City;
            this.Address = Address;
            this.Company = Company;
            this.Phone = Phone;
            this.Fax = Fax;
            this.Email = Email;
            this.WebSite = WebSite;
            this.Etc = Etc;
            // LastActivityDate is a nullable DateTime, so null, not 0001-01-01, marks "unknown"
            // here. This differs from RegistrationDate.
            this.LastActivityDate = LastActivityDate;
        }
        
        /// <summary>
        /// Gets or Sets Wmid
        /// </summary>
        [DataMember(Name="Wmid", EmitDefaultValue=false)]
        public string Wmid { get; set; }
        /// <summary>
        /// Gets or Sets Nick
        /// </summary>
        [DataMember(Name="Nick", EmitDefaultValue=false)]
        public string Nick { get; set; }
        /// <summary>
        /// Gets or Sets BL
        /// </summary>
        [DataMember(Name="BL", EmitDefaultValue=false)]
        public int BL { get; set; }
        /// <summary>
        /// Gets or Sets TL
        /// </summary>
        [DataMember(Name="TL", EmitDefaultValue=false)]
        public int TL { get; set; }
        /// <summary>
        /// Gets or Sets LastName
        /// </summary>
        [DataMember(Name="LastName", EmitDefaultValue=false)]
        public string LastName { get; set; }
        /// <summary>
        /// Gets or Sets FirstName
        /// </summary>
        [DataMember(Name="FirstName", EmitDefaultValue=false)]
        public string FirstName { get; set; }
        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [DataMember(Name="Country", EmitDefaultValue=false)]
        public string Country { get; set; }
        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [DataMember(Name="City", EmitDefaultValue=false)]
        public string City { get; set; }
        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [DataMember(Name="Address", EmitDefaultValue=false)]
        public string Address { get; set; }
        /// <summary>
        /// Gets or Sets Company
        /// </summary>
        [DataMember(Name="Company", EmitDefaultValue=false)]
        public string Company { get; set; }
        /// <summary>
        /// Gets or Sets Phone
        /// </summary>
        [DataMember(Name="Phone", EmitDefaultValue=false)]
        public string Phone { get; set; }
        /// <summary>
        /// Gets or Sets Fax
        /// </summary>
        [DataMember(Name="Fax", EmitDefaultValue=false)]
        public string Fax { get; set; }
        /// <summary>
        /// Gets or Sets Email
        /// </summary>
        [DataMember(Name="Email", EmitDefaultValue=false)]
        public string Email { get; set; }
        /// <summary>
        /// Gets or Sets WebSite
        /// </summary>
        [DataMember(Name="WebSite", EmitDefaultValue=false)]
        public string WebSite { get; set; }
        /// <summary>
        /// Gets or Sets Etc
        /// </summary>
        [DataMember(Name="Etc", EmitDefaultValue=false)]
        public string Etc { get; set; }
        /// <summary>
        /// Gets or Sets RegistrationDate
        /// </summary>
        [DataMember(Name="RegistrationDate", EmitDefaultValue=false)]
        public DateTime RegistrationDate { get; set; }
        /// <summary>
        /// Gets or Sets LastActivityDate
        /// </summary>
        [DataMember(Name="LastActivityDate", EmitDefaultValue=false)]
        public DateTime? LastActivityDate { get; set; }
    }
}
