/*
 * Converts a geo form model with three decimal fields to and from a three-entry MessagePack map.
 * Each decimal is written and read through the resolver's decimal formatter rather than a direct
 * writer call. Deserialize accepts the keys in any order, skips any other key and builds the model
 * through its constructor; a null model travels as nil.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorPostEventGeoFormModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel>
    {
        /// <summary>
        /// Each span is written verbatim as a map key. Its first byte is the string header, and the
        /// remaining bytes form the three-byte key that Deserialize matches.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Lat() => new byte[4] { 163, 76, 97, 116 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Lon() => new byte[4] { 163, 76, 111, 110 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Acc() => new byte[4] { 163, 65, 99, 99 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 3 must equal the number of pairs written below.
            writer.WriteMapHeader(3);
            writer.WriteRaw(GetSpan_Lat());
            // The resolver's decimal formatter decides how a decimal is encoded, so the reading
            // side must use a resolver with a compatible decimal formatter to get the same value
            // back.
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Lat, options);
            writer.WriteRaw(GetSpan_Lon());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Lon, options);
            writer.WriteRaw(GetSpan_Acc());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Acc, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth is raised and checked against the security limit, then lowered after the
            // model is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Lat__ = default(decimal);
            var __Lon__ = default(decimal);
            var __Acc__ = default(decimal);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // All three keys have the same length, so one length test guards the switch. A key
                // of any other length goes straight to Skip.
                if (stringKey.Length == 3)
                {
                    // One GetKey packs the whole three-byte key into a ulong, and each case holds
                    // one key's packed value.
                    switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                    {
                        case 6513473UL:
                            __Acc__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        case 7237452UL:
                            __Lon__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        case 7627084UL:
                            __Lat__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                    }
                }

                // The value of an unrecognised key is skipped so that the loop stays aligned on
                // the next key.
                reader.Skip();
            }

            // An absent key leaves that field at 0m, which is the same result as an explicit zero.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorPostEventGeoFormModel(__Lat__, __Lon__, __Acc__);
            reader.Depth--;
            return __result;
        }
    }
}
