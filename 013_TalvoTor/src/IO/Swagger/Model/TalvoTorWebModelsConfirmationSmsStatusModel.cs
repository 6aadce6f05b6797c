using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsConfirmationSmsStatusModel
    /// </summary>
    [MessagePack.MessagePackObject(true)]
    [DataContract]
    public class TalvoTorWebModelsConfirmationSmsStatusModel
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationSmsStatusModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsConfirmationSmsStatusModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsConfirmationSmsStatusModel" /> class.
        /// </summary>
        /// <param name="Created">Created.</param>
        /// <param name="StatusUpdated">StatusUpdated.</param>
        /// <param name="SendingRetries">SendingRetries.</param>
        /// <param name="Status">Status.</param>
        /// <param name="StatusDetails">StatusDetails.</param>
        /// <param name="StatusInstruction">StatusInstruction.</param>
        /// <param name="LastTransportType">LastTransportType.</param>
        /// <param name="LastTransportTypeStr">LastTransportTypeStr.</param>
        /// <param name="Resendable">Resendable.</param>
        /// <param name="UntilResendableSeconds">UntilResendableSeconds.</param>
        /// <param name="IsFinalState">IsFinalState.</param>
        public TalvoTorWebModelsConfirmationSmsStatusModel(DateTime Created = default(DateTime), DateTime StatusUpdated = default(DateTime), int SendingRetries = default(int), string Status = default(string), string StatusDetails = default(string), string StatusInstruction = default(string), int? LastTransportType = default(int?), string LastTransportTypeStr = default(string), bool Resendable = default(bool), int? UntilResendableSeconds = default(int?), bool IsFinalState = default(bool))
        {
            // Created and StatusUpdated are non-nullable DateTime, so leaving them out yields
            // DateTime.MinValue. That value is the default and is not emitted.
            if (Created != null)
                this.Created = Created;
            if (StatusUpdated != null)
                this.StatusUpdated = StatusUpdated;
            // A SendingRetries of 0 is the default and does not appear in the JSON.
            if (SendingRetries != null)
                this.SendingRetries = SendingRetries;
            // A false Resendable or IsFinalState is omitted from output, so only true values are
            // written. Readers must treat a missing flag as false.
            if (Resendable != null)
                this.Resendable = Resendable;
            if (IsFinalState != null)
                this.IsFinalState = IsFinalState;
            this.Status = Status;
            this.StatusDetails = StatusDetails;
            this.StatusInstruction = StatusInstruction;
            // LastTransportType and UntilResendableSeconds are nullable. Null is omitted, but an
            // explicit 0 is not the default of int?, so 0 is still written.
            this.LastTransportType = LastTransportType;
            this.LastTransportTypeStr = LastTransportTypeStr;
            this.UntilResendableSeconds = UntilResendableSeconds;
        }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name="Created", EmitDefaultValue=false)]
        public DateTime Created { get; set; }

        /// <summary>
        /// Gets or Sets StatusUpdated
        /// </summary>
        [DataMember(Name="StatusUpdated", EmitDefaultValue=false)]
        public DateTime StatusUpdated { get; set; }

        /// <summary>
        /// Gets or Sets SendingRetries
        /// </summary>
        [DataMember(Name="SendingRetries", EmitDefaultValue=false)]
        public int SendingRetries { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets StatusDetails
        /// </summary>
        [DataMember(Name="StatusDetails", EmitDefaultValue=false)]
        public string StatusDetails { get; set; }

        /// <summary>
        /// Gets or Sets StatusInstruction
        /// </summary>
        [DataMember(Name="StatusInstruction", EmitDefaultValue=false)]
        public string StatusInstruction { get; set; }

        /// <summary>
        /// Gets or Sets LastTransportType
        /// </summary>
        [DataMember(Name="LastTransportType", EmitDefaultValue=false)]
        public int? LastTransportType { get; set; }

        /// <summary>
        /// Gets or Sets LastTransportTypeStr
        /// </summary>
        [DataMember(Name="LastTransportTypeStr", EmitDefaultValue=false)]
        public string LastTransportTypeStr { get; set; }

        /// <summary>
        /// Gets or Sets Resendable
        /// </summary>
        [DataMember(Name="Resendable", EmitDefaultValue=false)]
        public bool Resendable { get; set; }

        /// <summary>
        /// Gets or Sets UntilResendableSeconds
        /// </summary>
        [DataMember(Name="UntilResendableSeconds", EmitDefaultValue=false)]
        public int? UntilResendableSeconds { get; set; }

        /// <summary>
        /// Gets or Sets IsFinalState
        /// </summary>
        [DataMember(Name="IsFinalState", EmitDefaultValue=false)]
        public bool IsFinalState { get; set; }

    }
}
