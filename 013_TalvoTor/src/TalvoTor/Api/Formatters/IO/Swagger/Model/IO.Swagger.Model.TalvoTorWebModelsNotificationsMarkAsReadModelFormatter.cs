/*
 * Converts a model holding a List of nullable longs to and from a one-entry MessagePack map. Both
 * directions hand the list to the formatter the options' resolver supplies for List of long?. A
 * nil map reads back as null, and unknown keys are skipped.
 */
using System;
using System.Buffers;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    public sealed class TalvoTorWebModelsNotificationsMarkAsReadModelFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsNotificationsMarkAsReadModel>
    {
                private static System.ReadOnlySpan<byte> GetSpan_Ids() { return new byte[]{163, 73, 100, 115}; }

                public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsNotificationsMarkAsReadModel value, MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;

            // Exactly one pair follows, matching this header count.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Ids());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<long?>>().Serialize(ref writer, value.Ids, options);
            
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsNotificationsMarkAsReadModel Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep adds this map to the reader's depth, and the decrement before returning
            // removes it again.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the key is absent the model is built with a null list, not an empty one.
            var __Ids__ = default(global::System.Collections.Generic.List<long?>);
        
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 3:
                        // Length 3 has one candidate key, and GetKey confirms it before the list
                        // is read; other 3-byte keys are skipped.
                        if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7562313UL) { goto FAIL; }

                        __Ids__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<long?>>().Deserialize(ref reader, options);
                        continue;

                }
            }

            // The model is constructed only after all entries are read, with whatever list value
            // the last matching key supplied.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsNotificationsMarkAsReadModel(__Ids__);
            reader.Depth--;
            return ____result;
        }
    }

}
