using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsPassportRequestFormalPassportModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsPassportRequestFormalPassportModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportRequestFormalPassportModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsPassportRequestFormalPassportModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsPassportRequestFormalPassportModel" /> class.
        /// </summary>
        /// <param name="LastName">LastName.</param>
        /// <param name="FirstName">FirstName.</param>
        /// <param name="MiddleName">MiddleName.</param>
        /// <param name="BirthDate">BirthDate.</param>
        /// <param name="PassportNumber">PassportNumber.</param>
        /// <param name="PassportIssuer">PassportIssuer.</param>
        /// <param name="PassportCountryId">PassportCountryId.</param>
        /// <param name="PassportIssueDate">PassportIssueDate.</param>
        /// <param name="AddressCountryId">AddressCountryId.</param>
        /// <param name="Zipcode">Zipcode.</param>
        /// <param name="City">City.</param>
        /// <param name="Address">Address.</param>
        /// <param name="Inn">Inn.</param>
        /// <param name="Snils">Snils.</param>
        /// <param name="PersonalNumber">PersonalNumber.</param>
        public TalvoTorWebModelsPassportRequestFormalPassportModel(string LastName = default(string), string FirstName = default(string), string MiddleName = default(string), DateTime BirthDate = default(DateTime), string PassportNumber = default(string), string PassportIssuer = default(string), int PassportCountryId = default(int), DateTime PassportIssueDate = default(DateTime), int AddressCountryId = default(int), string Zipcode = default(string), string City = default(string), string Address = default(string), string Inn = default(string), string Snils = default(string), string PersonalNumber = default(string))
        {
            // The null checks only skip assigning a null the property already holds. Null strings
            // are omitted from the output either way.
            if (LastName != null)
            {
                this.LastName = LastName;
            }
            if (FirstName != null)
            {
                this.FirstName = FirstName;
            }
            // A BirthDate or PassportIssueDate of DateTime.MinValue is not written, so a missing
            // date reads back as DateTime.MinValue.
            if (BirthDate != default(DateTime))
            {
                this.BirthDate = BirthDate;
            }
            if (PassportNumber != null)
            {
                this.PassportNumber = PassportNumber;
            }
            if (PassportIssuer != null)
            {
                this.PassportIssuer = PassportIssuer;
            }
            // A PassportCountryId or AddressCountryId of 0 is not written and reads back as 0, the
            // same as an absent value.
            if (PassportCountryId != default(int))
            {
                this.PassportCountryId = PassportCountryId;
            }
            if (PassportIssueDate != default(DateTime))
            {
                this.PassportIssueDate = PassportIssueDate;
            }
            if (AddressCountryId != default(int))
            {
                this.AddressCountryId = AddressCountryId;
            }
            if (Zipcode != null)
            {
                this.Zipcode = Zipcode;
            }
            if (City != null)
            {
                this.City = City;
            }
            if (Address != null)
            {
                this.Address = Address;
            }
            // These four strings are assigned without a check. A null one is still left out of the
            // output.
            this.MiddleName = MiddleName;
            this.Inn = Inn;
            this.Snils = Snils;
            this.PersonalNumber = PersonalNumber;
        }
        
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
        /// Gets or Sets MiddleName
        /// </summary>
        [DataMember(Name="MiddleName", EmitDefaultValue=false)]
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or Sets BirthDate
        /// </summary>
        [DataMember(Name="BirthDate", EmitDefaultValue=false)]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Gets or Sets PassportNumber
        /// </summary>
        [DataMember(Name="PassportNumber", EmitDefaultValue=false)]
        public string PassportNumber { get; set; }

        /// <summary>
        /// Gets or Sets PassportIssuer
        /// </summary>
        [DataMember(Name="PassportIssuer", EmitDefaultValue=false)]
        public string PassportIssuer { get; set; }

        /// <summary>
        /// Gets or Sets PassportCountryId
        /// </summary>
        [DataMember(Name="PassportCountryId", EmitDefaultValue=false)]
        public int PassportCountryId { get; set; }

        /// <summary>
        /// Gets or Sets PassportIssueDate
        /// </summary>
        [DataMember(Name="PassportIssueDate", EmitDefaultValue=false)]
        public DateTime PassportIssueDate { get; set; }

        /// <summary>
        /// Gets or Sets AddressCountryId
        /// </summary>
        [DataMember(Name="AddressCountryId", EmitDefaultValue=false)]
        public int AddressCountryId { get; set; }

        /// <summary>
        /// Gets or Sets Zipcode
        /// </summary>
        [DataMember(Name="Zipcode", EmitDefaultValue=false)]
        public string Zipcode { get; set; }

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
        /// Gets or Sets Inn
        /// </summary>
        [DataMember(Name="Inn", EmitDefaultValue=false)]
        public string Inn { get; set; }

        /// <summary>
        /// Gets or Sets Snils
        /// </summary>
        [DataMember(Name="Snils", EmitDefaultValue=false)]
        public string Snils { get; set; }

        /// <summary>
        /// Gets or Sets PersonalNumber
        /// </summary>
        [DataMember(Name="PersonalNumber", EmitDefaultValue=false)]
        public string PersonalNumber { get; set; }
    }
}
