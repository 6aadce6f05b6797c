/*
 * Converts a registration-state model to and from a three-entry MessagePack map keyed by strings.
 * Serialize writes two booleans directly and hands the string list to the resolver's List<string>
 * formatter. Deserialize matches keys by length and then by full byte comparison. It skips unknown
 * entries and builds the model from whatever it collected.
 */
using MessagePack;
using MessagePack.Internal;
using System;
using System.Buffers;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System.Runtime.CompilerServices;
    using global::IO.Swagger.Client;
    using System;
    using global::MessagePack.Formatters;

    public sealed class TalvoTorWebModelsIndxRegistrationStateModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsIndxRegistrationStateModel>
    {
        /// <summary>
        /// Each span is one byte longer than its key: Serialize writes all of it raw, and
        /// Deserialize compares a read key with the span after Slice(1) drops that first byte.
        /// </summary>
        static ReadOnlySpan<byte> GetSpan_IsRegistered() => new byte[] { 172, 73, 115, 82, 101, 103, 105, 115, 116, 101, 114, 101, 100 };
        static ReadOnlySpan<byte> GetSpan_CanRegister() => new byte[] { 171, 67, 97, 110, 82, 101, 103, 105, 115, 116, 101, 114 };
        static ReadOnlySpan<byte> GetSpan_Agreements() => new byte[] { 170, 65, 103, 114, 101, 101, 109, 101, 110, 116, 115 };

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsIndxRegistrationStateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Begin object
            writer.WriteMapHeader(3);

            writer.WriteRaw(GetSpan_IsRegistered());
            writer.Write(value.IsRegistered);

            writer.WriteRaw(GetSpan_CanRegister());
            writer.Write(value.CanRegister);

            writer.WriteRaw(GetSpan_Agreements());
            // The list's encoding is left entirely to whatever List<string> formatter the resolver
            // supplies.
            formatterResolver.GetFormatterWithVerify<List<string>>().Serialize(ref writer, value.Agreements, options);

            // End object

        }

        public global::IO.Swagger.Model.TalvoTorWebModelsIndxRegistrationStateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the depth and throws past the limit; Depth-- before returning
            // restores it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __IsRegistered__ = default(bool);
            var __CanRegister__ = default(bool);
            // A missing Agreements entry leaves the list null, and missing flags stay false.
            var __Agreements__ = default(List<string>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Every key here is longer than the eight bytes GetKey can pack, so each length
                // case compares the full key. An eleven-byte key that differs in any byte breaks
                // out to Skip.
                switch (stringKey.Length)
                {
                    case 12:
                        if (stringKey.SequenceEqual(GetSpan_IsRegistered().Slice(1)))
                        {
                            __IsRegistered__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 11:
                        if (stringKey.SequenceEqual(GetSpan_CanRegister().Slice(1)))
                        {
                            __CanRegister__ = reader.ReadBoolean();
                            continue;
                        }
                        break;
                    case 10:
                        if (stringKey.SequenceEqual(GetSpan_Agreements().Slice(1)))
                        {
                            __Agreements__ = formatterResolver.GetFormatterWithVerify<List<string>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // This skips the value of any unmatched key, so the next iteration reads a key
                // again.
                reader.Skip();
            }

            // Arguments follow the constructor's order; a duplicate key would already have
            // overwritten the earlier value.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsIndxRegistrationStateModel(__IsRegistered__, __CanRegister__, __Agreements__);
            reader.Depth--;
            return ____result;
        }
    }

}
