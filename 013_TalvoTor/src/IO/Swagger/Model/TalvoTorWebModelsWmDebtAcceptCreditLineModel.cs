using Newtonsoft.Json;
using RestSharp.Portable;
using System.Runtime.Serialization;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Body for accepting a credit line; it carries only SecurityData. MessagePack keys are the
    /// property names, so renaming the property changes the binary contract as well as the JSON
    /// one.
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtAcceptCreditLineModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAcceptCreditLineModel" /> class.
        /// </summary>
        [Newtonsoft.Json.JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtAcceptCreditLineModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtAcceptCreditLineModel" /> class.
        /// </summary>
        /// <param name="SecurityData">SecurityData.</param>
        public TalvoTorWebModelsWmDebtAcceptCreditLineModel(TalvoTorCoreDataTransactionSecurityData SecurityData = null)
        {
            // A null SecurityData is stored as is and, because of EmitDefaultValue=false, the
            // field is left out of the payload entirely rather than sent as null.
            this.SecurityData = SecurityData;
        }

        /// <summary>
        /// Gets or Sets SecurityData
        /// </summary>
        [DataMember(Name="SecurityData", EmitDefaultValue=false)]
        public TalvoTorCoreDataTransactionSecurityData SecurityData { get; set; }
    }

}
