using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using MessagePack;

namespace IO.Swagger.Model {
    /// <summary>
    /// TalvoTorWebModelsWmDebtOptionsModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsWmDebtOptionsModel {
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtOptionsModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsWmDebtOptionsModel() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsWmDebtOptionsModel" /> class.
        /// </summary>
        /// <param name="Currencies">Currencies.</param>
        /// <param name="Periodicities">Periodicities.</param>
        /// <param name="MinRate">MinRate.</param>
        /// <param name="MaxRate">MaxRate.</param>
        /// <param name="CreditLineOutgoAlert">CreditLineOutgoAlert.</param>
        /// <param name="CreditLineIncomeAlert">CreditLineIncomeAlert.</param>
        public TalvoTorWebModelsWmDebtOptionsModel(System.Collections.Generic.List<string> Currencies = null, System.Collections.Generic.List<int?> Periodicities = null, decimal MinRate = default(decimal), decimal MaxRate = default(decimal), string CreditLineOutgoAlert = null, string CreditLineIncomeAlert = null) {
            // A MinRate or MaxRate of 0 is skipped and never emitted, so a zero bound looks the
            // same as a missing one. Nothing here checks that MinRate is at most MaxRate.
            if (MinRate != 0)
                this.MinRate = MinRate;
            if (MaxRate != 0)
                this.MaxRate = MaxRate;
            // Lists are stored by reference. Periodicities holds nullable ints, so individual
            // entries may be null.
            this.Currencies = Currencies;
            this.Periodicities = Periodicities;
            this.CreditLineOutgoAlert = CreditLineOutgoAlert;
            this.CreditLineIncomeAlert = CreditLineIncomeAlert;
        }
        
        /// <summary>
        /// Gets or Sets Currencies
        /// </summary>
        [DataMember(Name="Currencies", EmitDefaultValue=false)]
        public System.Collections.Generic.List<string> Currencies { get; set; }

        /// <summary>
        /// Gets or Sets Periodicities
        /// </summary>
        [DataMember(Name="Periodicities", EmitDefaultValue=false)]
        public System.Collections.Generic.List<int?> Periodicities { get; set; }

        /// <summary>
        /// Gets or Sets MinRate
        /// </summary>
        [DataMember(Name="MinRate", EmitDefaultValue=false)]
        public decimal MinRate { get; set; }

        /// <summary>
        /// Gets or Sets MaxRate
        /// </summary>
        [DataMember(Name="MaxRate", EmitDefaultValue=false)]
        public decimal MaxRate { get; set; }

        /// <summary>
        /// Gets or Sets CreditLineOutgoAlert
        /// </summary>
        [DataMember(Name="CreditLineOutgoAlert", EmitDefaultValue=false)]
        public string CreditLineOutgoAlert { get; set; }

        /// <summary>
        /// Gets or Sets CreditLineIncomeAlert
        /// </summary>
        [DataMember(Name="CreditLineIncomeAlert", EmitDefaultValue=false)]
        public string CreditLineIncomeAlert { get; set; }
    }
}
