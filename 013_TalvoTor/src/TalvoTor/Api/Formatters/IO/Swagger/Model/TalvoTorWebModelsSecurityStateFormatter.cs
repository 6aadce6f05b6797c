/*
 * Wraps a list of security-state items in a one-entry MessagePack map. Both directions hand the
 * list to the resolver's List formatter for the item type. That formatter in turn relies on
 * whatever the resolver supplies for each item, such as the item formatter in this namespace.
 * Deserialize matches the 5-byte key with a single AutomataKeyGen comparison and skips everything
 * else. It builds the model with the list it read, or with null when the key is absent.
 */
using System;
using MessagePack;
using MessagePack.Formatters;
// ReSharper disable RedundantNameQualifier
// ReSharper disable All
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 168

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
	    using global::System;
	    using System.Buffers;
	    using System.Collections.Generic;
	    using global::IO.Swagger.Client;
		using global::IO.Swagger.Model;


    public sealed class TalvoTorWebModelsSecurityStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsSecurityState>
    {
        /// <summary>
        /// Holds the key pre-encoded as a MessagePack string, header byte included, so Serialize
        /// can write it raw.
        /// </summary>
        private static global::System.ReadOnlySpan<byte> GetSpan_Items() { return new byte[] { 165, 73, 116, 101, 109, 115 }; }
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsSecurityState value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must match the single key/value pair that follows.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Items());
            global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem>>(formatterResolver).Serialize(ref writer, value.Items, options);
        }

        public  global::IO.Swagger.Model.TalvoTorWebModelsSecurityState Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // This step counts the wrapping map. The item formatter also steps depth for each item
            // it reads, so nested levels add up against the configured limit.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem> __Items__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem>);

            for (int i = 0; i < length; i++)
            {
                var ____key = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);

                switch (____key.Length)
                {
                    default:
                    FAIL:
                    reader.Skip();
                    continue;

                    case 5:
                    // A 5-byte key fits in one packed GetKey value, so a single equality test
                    // confirms the whole key; anything else is skipped.
                    if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref ____key) != 495756604489UL) goto FAIL;
                    __Items__ = global::MessagePack.FormatterResolverExtensions.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsSecurityStateItem>>(formatterResolver).Deserialize(ref reader, options);
                    break;
                }
            }

            // The constructor receives null when no items key was present.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsSecurityState(__Items__);
            reader.Depth--;
            return ____result;
        }
    }

}

#pragma warning restore 168
#pragma warning restore 219
#pragma warning restore 414
#pragma warning restore 162
