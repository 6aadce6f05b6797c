/*
 * Converts a donate link payment method entry, made of a method string and a list of purse number
 * strings, to and from a two-pair MessagePack map. Serialize writes both pairs in a fixed order.
 * Deserialize matches keys by length and bytes in any order, skips others, and passes both values
 * to the constructor.
 */
namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    using System;
    using MessagePack;

    public sealed class TalvoTorWebModelsWmDonateCreateLinkPaymentMethodDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData>
    {

        private static global::System.ReadOnlySpan<byte> GetSpan_Method() { return new byte[] { 166, 77, 101, 116, 104, 111, 100 }; }

        private static global::System.ReadOnlySpan<byte> GetSpan_PurseNumbers() { return new byte[] { 172, 80, 117, 114, 115, 101, 78, 117, 109, 98, 101, 114, 115 }; }

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            // Exactly two pairs follow. A null PurseNumbers list is still handed to the list
            // formatter as that pair's value rather than being omitted.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Method());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Method, options);
            writer.WriteRaw(GetSpan_PurseNumbers());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Serialize(ref writer, value.PurseNumbers, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Nesting depth is raised and checked here, then lowered again before the return.
            options.Security.DepthStep(ref reader);
            global::MessagePack.IFormatterResolver formatterResolver = options.Resolver;
            int length = reader.ReadMapHeader();
            // Both start null, which is what the constructor receives for a missing key.
            string __Method__ = null;
            global::System.Collections.Generic.List<string> __PurseNumbers__ = null;

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 6:
                        // The six-byte key is compared as one ulong from AutomataKeyGen.GetKey
                        // against a constant. The twelve-byte key in case 12 uses SequenceEqual
                        // against its 13-byte span minus the header byte.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 110429656606029UL)
                        {
                            __Method__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                    case 12:
                        if (global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PurseNumbers().Slice(1)))
                        {
                            __PurseNumbers__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<string>>().Deserialize(ref reader, options);
                            continue;
                        }
                        break;
                }

                // Any other key has its value skipped, so unknown fields are ignored rather than
                // rejected.
                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmDonateCreateLinkPaymentMethodData(__Method__, __PurseNumbers__);
            reader.Depth--;
            return ____result;
        }
    }
}
