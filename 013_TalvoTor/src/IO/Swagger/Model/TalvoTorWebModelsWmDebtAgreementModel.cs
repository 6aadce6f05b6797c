using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Holds agreement text returned as HTML in AgreementHtml. MessagePack keys are the property
    /// names, so renaming the property changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtAgreementModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAgreementModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtAgreementModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAgreementModel" /> class.
        /// </summary>
        /// <param name="AgreementHtml">AgreementHtml.</param>
        public TalvoTorWebModelsWmDebtAgreementModel(string AgreementHtml = null)
        {
            // Stored as given, with no escaping or validation. Null leaves the member out of
            // serialized output.
            this.AgreementHtml = AgreementHtml;
        }

        /// <summary>
        /// Gets or Sets AgreementHtml
        /// </summary>
        [DataMember(Name="AgreementHtml", EmitDefaultValue=false)]
        public string AgreementHtml { get; set; }
    }

}
