using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using MessagePack;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(keyAsPropertyName: true)]
    public class TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel
    { 
        /// <summary>
        /// Gets or Sets Options
        /// </summary>
        [DataMember(Name="Options", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCryptoWithdrawWithdrawOption> Options { get; set; }

        /// <summary>
        /// Gets or Sets Parameters
        /// </summary>
        [DataMember(Name="Parameters", EmitDefaultValue=false)]
        public List<TalvoTorWebModelsCryptoWithdrawWithdrawParameter> Parameters { get; set; }

        /// <summary>
        /// Gets or Sets RateWmInOneCrypto
        /// </summary>
        [DataMember(Name="RateWmInOneCrypto", EmitDefaultValue=false)]
        public decimal RateWmInOneCrypto { get; set; }

        /// <summary>
        /// Gets or Sets Decimals
        /// </summary>
        [DataMember(Name="Decimals", EmitDefaultValue=false)]
        public int Decimals { get; set; }

        /// <summary>
        /// Gets or Sets NormalizedAddress
        /// </summary>
        [DataMember(Name="NormalizedAddress", EmitDefaultValue=false)]
        public string NormalizedAddress { get; set; }

        /// <summary>
        /// Gets or Sets ConditionsHtml
        /// </summary>
        [DataMember(Name="ConditionsHtml", EmitDefaultValue=false)]
        public string ConditionsHtml { get; set; }

        /// <summary>
        /// Gets or Sets AddressRegex
        /// </summary>
        [DataMember(Name="AddressRegex", EmitDefaultValue=false)]
        public string AddressRegex { get; set; }

        /// <summary>
        /// Gets or Sets SupportsStoredAdresses
        /// </summary>
        [DataMember(Name="SupportsStoredAdresses", EmitDefaultValue=false)]
        public bool SupportsStoredAdresses { get; set; }

        /// <summary>
        /// Gets or Sets FeeRoundingRequired
        /// </summary>
        [DataMember(Name="FeeRoundingRequired", EmitDefaultValue=false)]
        public bool FeeRoundingRequired { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel" /> class.
        /// </summary>
        /// <param name="Options">Options.</param>
        /// <param name="Parameters">Parameters.</param>
        /// <param name="RateWmInOneCrypto">RateWmInOneCrypto.</param>
        /// <param name="Decimals">Decimals.</param>
        /// <param name="NormalizedAddress">NormalizedAddress.</param>
        /// <param name="ConditionsHtml">ConditionsHtml.</param>
        /// <param name="AddressRegex">AddressRegex.</param>
        /// <param name="SupportsStoredAdresses">SupportsStoredAdresses.</param>
        /// <param name="FeeRoundingRequired">FeeRoundingRequired.</param>
        public TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel(List<TalvoTorWebModelsCryptoWithdrawWithdrawOption> Options = null, List<TalvoTorWebModelsCryptoWithdrawWithdrawParameter> Parameters = null, decimal RateWmInOneCrypto = default(decimal), int Decimals = default(int), string NormalizedAddress = null, string ConditionsHtml = null, string AddressRegex = null, bool SupportsStoredAdresses = default(bool), bool FeeRoundingRequired = default(bool))
        {
            // RateWmInOneCrypto and Decimals keep 0 when given 0, and 0 is then left out of the
            // JSON.
            if (RateWmInOneCrypto != 0) {
            this.RateWmInOneCrypto = RateWmInOneCrypto;
            }
            if (Decimals != 0) {
            this.Decimals = Decimals;
            }
            // A false flag equals the default and is never emitted. Readers must treat a missing
            // SupportsStoredAdresses or FeeRoundingRequired as false.
            if (SupportsStoredAdresses != false) {
            this.SupportsStoredAdresses = SupportsStoredAdresses;
            }
            if (FeeRoundingRequired != false) {
            this.FeeRoundingRequired = FeeRoundingRequired;
            }
            // Both lists are kept by reference. A null list is stored as null and omitted from the
            // output.
            this.Options = Options;
            this.Parameters = Parameters;
            this.NormalizedAddress = NormalizedAddress;
            this.ConditionsHtml = ConditionsHtml;
            // AddressRegex is held as a string only and is not compiled or validated here.
            this.AddressRegex = AddressRegex;
        }
    }
}
