using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for accepting a tender: a purse plus SecurityData. MessagePack keys are the property
    /// names, so renaming either property changes the wire format.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtAcceptTenderModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAcceptTenderModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtAcceptTenderModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAcceptTenderModel" /> class.
        /// </summary>
        /// <param name="Purse">Purse.</param>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtAcceptTenderModel(string Purse = null, TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // Both values are stored without checks. A null Purse or a null SecurityData is
            // omitted from the payload rather than sent as null, and an empty Purse string is
            // still sent.
            this.Purse = Purse;
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets Purse
        /// </summary>
        [DataMember(Name="Purse", EmitDefaultValue=false)]
        public string Purse { get; set; }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }

}
