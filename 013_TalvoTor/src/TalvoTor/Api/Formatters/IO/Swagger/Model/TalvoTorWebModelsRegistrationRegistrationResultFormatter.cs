/*
 * Writes and reads the registration result, a single string, as a one-entry MessagePack map keyed
 * by property name, with the string value going through the resolver from options. On reading,
 * unknown keys are skipped and a missing key leaves the string null.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsRegistrationRegistrationResultFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationResult>
    {
        static ReadOnlySpan<byte> GetSpan_Wmid() { return new byte[] { 164, 87, 109, 105, 100 }; }

        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationResult value, MessagePackSerializerOptions options)
        {
            if (value == null) { writer.WriteNil(); return; }

            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Wmid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Wmid, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationResult Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) { return null; }

            // DepthStep raises the reader's nesting depth against the limit in options.Security,
            // and the Depth-- before returning undoes it.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Wmid__ = default(string);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        // A four-byte key is recognized when GetKey turns its bytes into the fixed
                        // constant; any other key of that length breaks out to reader.Skip.
                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1684630871UL) { break; }

                        __Wmid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        continue;
                }

                reader.Skip();
            }

            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsRegistrationRegistrationResult(__Wmid__);
            reader.Depth--;
            return ____result;
        }
    }
}
