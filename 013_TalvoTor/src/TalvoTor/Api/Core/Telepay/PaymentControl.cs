/*
 * Holds one input control of a Telepay payment form as a plain object for DataContract and
 * MessagePack serialization. MessagePackObject(true) keys each property by its name. The model
 * constructor copies the fields of a generated control model, and the empty constructor is there
 * for deserializers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using IO.Swagger.Model;
using MessagePack;

namespace TalvoTor.Api.Core.Telepay
{
    [DataContract]
    [MessagePackObject(true)]
    public class PaymentControl
    {
        public PaymentControl()
        {
        }

        public PaymentControl(TalvoTorWebModelsTelepayControlModel c)
        {
            Name = c.Name;
            // The numeric value is cast straight to the local enum, so both enums must share
            // numbering. An unknown value passes through as an undefined member without error.
            Type = (ControlModelTypes)c.Type;
            Lingvo = c.Lingvo;
            MinValue = c.MinValue;
            MaxValue = c.MaxValue;
            // The options list is assigned by reference, so it is shared with the source model.
            Options = c.Options;
            // The placeholder comes only from the input mask and is null when the control has no
            // mask.
            Placeholder = c.InputMask?.Placeholder;
            Regex = c.Regex;
            Required = c.Required;
            Readonly = c.IsReadonly;
            Format = c.Format;
            // Keyboard values are cast as-is, just like Type above.
            KeyboardType = (KeyboardTypes)c.Keyboard;
        }

        [DataMember(Name = "Format", EmitDefaultValue = false)]
        public string Format { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Placeholder", EmitDefaultValue = false)]
        public string Placeholder { get; set; }

        [DataMember(Name = "Regex", EmitDefaultValue = false)]
        public string Regex { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a zero decimal or a false flag is left out of DataContract
        /// output. For example, Required false is not written.
        /// </summary>
        [DataMember(Name = "MaxValue", EmitDefaultValue = false)]
        public decimal MaxValue { get; set; }

        [DataMember(Name = "MinValue", EmitDefaultValue = false)]
        public decimal MinValue { get; set; }

        [DataMember(Name = "Required", EmitDefaultValue = false)]
        public bool Required { get; set; }

        [DataMember(Name = "Readonly", EmitDefaultValue = false)]
        public bool Readonly { get; set; }

        /// <summary>
        /// The model constructor never sets this, so it stays false unless a caller or deserializer
        /// sets it.
        /// </summary>
        [DataMember(Name = "IsDefaultChecked", EmitDefaultValue = false)]
        public bool IsDefaultChecked { get; set; }

        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public ControlModelTypes Type { get; set; }

        [DataMember(Name = "KeyboardType", EmitDefaultValue = false)]
        public KeyboardTypes KeyboardType { get; set; }

        [DataMember(Name = "Lingvo", EmitDefaultValue = false)]
        public TalvoTorWebModelsTelepaySingleFieldTextDataModel Lingvo { get; set; }

        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public List<TalvoTorWebModelsTelepaySelectOptionModel> Options { get; set; }
    }
}
