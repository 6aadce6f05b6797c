using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using FileParameter = IO.Swagger.Client.FileParameter;
using OpenAPIDateConverter = IO.Swagger.Client.OpenAPIDateConverter;
using MessagePack;

namespace IO.Swagger.Model
{
    /// <summary>
    /// TalvoTorWebModelsMarketGoodPricesUnitModel
    /// </summary>
    [DataContract]
    [MessagePackObject(true)]
    public class TalvoTorWebModelsMarketGoodPricesUnitModel
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPricesUnitModel" /> class.
        /// </summary>
        [JsonConstructorAttribute]
        public TalvoTorWebModelsMarketGoodPricesUnitModel() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TalvoTorWebModelsMarketGoodPricesUnitModel" /> class.
        /// </summary>
        /// <param name="UnitName">UnitName.</param>
        /// <param name="UnitAmount">UnitAmount.</param>
        /// <param name="UnitAmountDesc">UnitAmountDesc.</param>
        /// <param name="UnitCurrency">UnitCurrency.</param>
        /// <param name="UnitCnt">UnitCnt.</param>
        /// <param name="UnitCntMin">UnitCntMin.</param>
        /// <param name="UnitCntMax">UnitCntMax.</param>
        /// <param name="UnitCntD">UnitCntD.</param>
        /// <param name="UnitCntMinD">UnitCntMinD.</param>
        /// <param name="UnitCntMaxD">UnitCntMaxD.</param>
        /// <param name="UnitCntDesc">UnitCntDesc.</param>
        /// <param name="UnitFixed">UnitFixed.</param>
        public TalvoTorWebModelsMarketGoodPricesUnitModel(string UnitName = default, decimal UnitAmount = default, string UnitAmountDesc = default, string UnitCurrency = default, int UnitCnt = default, int UnitCntMin = default, int UnitCntMax = default, decimal UnitCntD = default, decimal UnitCntMinD = default, decimal UnitCntMaxD = default, string UnitCntDesc = default, List<int?> UnitFixed = default)
        {
            // Every numeric unit field skips zero and is omitted from the JSON when it is 0, so a
            // reader cannot tell an unset limit from an explicit 0. A UnitCntMin of 0 and an
            // absent UnitCntMin look the same.
            if (UnitAmount != default )
                this.UnitAmount = UnitAmount;
            // UnitCnt, UnitCntMin and UnitCntMax are ints, while the fields ending in D are
            // decimal versions. Both sets are stored independently, and nothing keeps them equal.
            if (UnitCnt != default )
                this.UnitCnt = UnitCnt;
            if (UnitCntMin != default )
                this.UnitCntMin = UnitCntMin;
            // There is no check that UnitCntMin is at most UnitCnt, or that UnitCnt is at most
            // UnitCntMax. For example, a Min of 10 with a Max of 5 is stored unchanged.
            if (UnitCntMax != default )
                this.UnitCntMax = UnitCntMax;
            // The decimal counts allow fractional quantities such as 0.5. They go through the same
            // zero-skip rule as the int counts.
            if (UnitCntD != default )
                this.UnitCntD = UnitCntD;
            if (UnitCntMinD != default )
                this.UnitCntMinD = UnitCntMinD;
            if (UnitCntMaxD != default )
                this.UnitCntMaxD = UnitCntMaxD;
            this.UnitName = UnitName;
            this.UnitAmountDesc = UnitAmountDesc;
            this.UnitCurrency = UnitCurrency;
            this.UnitCntDesc = UnitCntDesc;
            // UnitFixed is a list of nullable ints, so entries can be null and are kept as given.
            // The list is stored by reference, and only a null list, not an empty one, is left out
            // of the JSON.
            this.UnitFixed = UnitFixed;
        }

        /// <summary>
        /// Gets or Sets UnitName
        /// </summary>
        [DataMember(Name = "UnitName", EmitDefaultValue = false)]
        public string UnitName { get; set; }

        /// <summary>
        /// Gets or Sets UnitAmount
        /// </summary>
        [DataMember(Name = "UnitAmount", EmitDefaultValue = false)]
        public decimal UnitAmount { get; set; }

        /// <summary>
        /// Gets or Sets UnitAmountDesc
        /// </summary>
        [DataMember(Name = "UnitAmountDesc", EmitDefaultValue = false)]
        public string UnitAmountDesc { get; set; }

        /// <summary>
        /// Gets or Sets UnitCurrency
        /// </summary>
        [DataMember(Name = "UnitCurrency", EmitDefaultValue = false)]
        public string UnitCurrency { get; set; }

        /// <summary>
        /// Gets or Sets UnitCnt
        /// </summary>
        [DataMember(Name = "UnitCnt", EmitDefaultValue = false)]
        public int UnitCnt { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntMin
        /// </summary>
        [DataMember(Name = "UnitCntMin", EmitDefaultValue = false)]
        public int UnitCntMin { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntMax
        /// </summary>
        [DataMember(Name = "UnitCntMax", EmitDefaultValue = false)]
        public int UnitCntMax { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntD
        /// </summary>
        [DataMember(Name = "UnitCntD", EmitDefaultValue = false)]
        public decimal UnitCntD { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntMinD
        /// </summary>
        [DataMember(Name = "UnitCntMinD", EmitDefaultValue = false)]
        public decimal UnitCntMinD { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntMaxD
        /// </summary>
        [DataMember(Name = "UnitCntMaxD", EmitDefaultValue = false)]
        public decimal UnitCntMaxD { get; set; }

        /// <summary>
        /// Gets or Sets UnitCntDesc
        /// </summary>
        [DataMember(Name = "UnitCntDesc", EmitDefaultValue = false)]
        public string UnitCntDesc { get; set; }

        /// <summary>
        /// Gets or Sets UnitFixed
        /// </summary>
        [DataMember(Name = "UnitFixed", EmitDefaultValue = false)]
        public List<int?> UnitFixed { get; set; }
    }
}
