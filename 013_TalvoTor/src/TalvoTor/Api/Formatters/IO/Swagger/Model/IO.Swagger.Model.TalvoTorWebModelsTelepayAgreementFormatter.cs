/*
 * Converts a payment agreement to a three-entry MessagePack map keyed by property name, and back.
 * Serialize passes each value, two strings and a Guid, to the resolver's formatter for its type,
 * in a fixed order. Deserialize reads keys in any order and selects a candidate by key length.
 * DisplayName is confirmed by comparing bytes; PublicId and Url are confirmed by a packed key
 * value. Unknown entries are skipped, and the collected values go to the constructor.
 */
using System;
using System.Buffers;
using System.Linq;
using MessagePack;
using System.Runtime.CompilerServices;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using System.Linq;

    /// <summary>
    /// TalvoTorWebModelsTelepayAgreementFormatter.
    /// </summary>
    public sealed class TalvoTorWebModelsTelepayAgreementFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement>
    {
        /// <summary>
        /// Each span is a one-byte prefix plus the key bytes. Serialize writes the full span, and
        /// Deserialize compares from Slice(1) on.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_DisplayName() {
            return new byte[] { 171, 68, 105, 115, 112, 108, 97, 121, 78, 97, 109, 101 };
        }

        private static ReadOnlySpan<byte> GetSpan_PublicId() {
            return new byte[] { 168, 80, 117, 98, 108, 105, 99, 73, 100 };
        }

        private static ReadOnlySpan<byte> GetSpan_Url() {
            return new byte[] { 163, 85, 114, 108 };
        }

        /// <summary>
        /// Serialize.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes nil, and Deserialize returns null for nil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }


            var formatterResolver = options.Resolver;
            // The count 3 must equal the number of pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_DisplayName());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.DisplayName, options);
            writer.WriteRaw(GetSpan_PublicId());
            // The Guid uses the resolver's Guid formatter, so reading it back needs a resolver
            // that supplies the same formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Guid>().Serialize(ref writer, value.PublicId, options);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<global::System.String>().Serialize(ref writer, value.Url, options);
        }

        /// <summary>
        /// Deserialize.
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth step here is balanced by Depth-- before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var tmp0 = default(global::System.String);
            // A missing PublicId leaves default(Guid), and missing strings stay null.
            var tmp1 = default(global::System.Guid);
            var tmp2 = default(global::System.String);
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The lengths 11, 8 and 3 are distinct, so each leads to a single candidate key.
                switch (stringKey.Length)
                {
                    default:
                        goto ERROR;
                    case 11:
                        goto LABEL_DisplayName;
                    case 8:
                        goto LABEL_PublicId;
                    case 3:
                        goto LABEL_Url;
                }

                // Skip discards the value of an unrecognised key.
                ERROR:
                reader.Skip();
                continue;
                // An 11-byte key is accepted only on an exact byte match.
                LABEL_DisplayName: // DisplayName
                if (!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_DisplayName().Slice(1))) goto ERROR;

                tmp0 = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                continue;
                // The 8-byte key is confirmed by a single comparison of GetKey's packed value
                // against a constant.
                LABEL_PublicId: // PublicId
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7226416381533779280UL) goto ERROR;

                tmp1 = formatterResolver.GetFormatterWithVerify<global::System.Guid>().Deserialize(ref reader, options);
                continue;
                // The 3-byte key is likewise confirmed by its packed GetKey value.
                LABEL_Url: // Url
                if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7107157UL) goto ERROR;

                tmp2 = formatterResolver.GetFormatterWithVerify<global::System.String>().Deserialize(ref reader, options);
                continue;
            }

            // Arguments are passed in tmp0 to tmp2 order: DisplayName, PublicId, Url.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsTelepayAgreement(tmp0, tmp1, tmp2);
            reader.Depth--;
            return ____result;
        }
    }
}
