/*
 * Converts six API model types to and from MessagePack maps keyed by property name, with one
 * formatter per type. Each Serialize writes nil for a null model. Otherwise it writes a map header
 * with a fixed entry count, then key/value pairs in a fixed order, passing nested values to
 * formatters taken from options.Resolver. Each Deserialize accepts keys in any order: it picks a
 * case by the key's byte length, compares the bytes, skips keys it does not know, and builds the
 * model through its constructor, so any absent key leaves that argument at its type default.
 * DepthStep at the start and Depth-- at the end are paired so nesting depth is counted correctly
 * through nested formatters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using MessagePack.Formatters;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    ///     Formatter for [TalvoTorWebModelsChatChatStateModel]
    /// </summary>
    public sealed class TalvoTorWebModelsChatChatStateModelFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel>
    {
        /// <summary>
        /// Key bytes that Serialize writes raw, with no encoding at run time. Deserialize drops the
        /// first byte with Slice(1) before comparing, so the sliced length is the switch case that
        /// reaches the comparison: these six bytes become case 5, and the next span's twenty bytes
        /// become case 19.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Stamp() => new byte[]{165,83,116,97,109,112};
        private static ReadOnlySpan<byte> GetSpan_PseudoPurseSystemId() => new byte[]{179,80,115,101,117,100,111,80,117,114,115,101,83,121,115,116,101,109,73,100};
        /// <summary>
        /// The map header says two entries, so exactly two key/value pairs must follow; if the
        /// count and the pairs disagree, a reader takes later data as part of this map or stops
        /// early.
        /// </summary>
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A null model becomes a single nil, which Deserialize turns back into null through
            // TryReadNil without reading a map.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Stamp());
            // The DateTime goes through the resolver's formatter, so its wire form follows
            // whatever the options supply.
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.Stamp, options);
            writer.WriteRaw(GetSpan_PseudoPurseSystemId());
            // The int is written directly rather than through the resolver; Deserialize reads it
            // back with ReadInt32, so the two sides must change together.
            writer.Write(value.PseudoPurseSystemId);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            // A nil model returns before DepthStep, so the depth counter is not touched in this
            // case.
            if (reader.TryReadNil()) return null;
            
            // Raises reader.Depth and enforces the options' maximum nesting; the matching Depth--
            // comes just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // length is the number of key/value pairs, and the loop consumes exactly that many,
            // one key and one value per pass.
            var length = reader.ReadMapHeader();
            // These defaults stand in for keys that never appear, so a map with no entries yields
            // a default DateTime and an id of 0; if a key repeats, the later value overwrites the
            // earlier one.
            var __Stamp__ = default(System.DateTime);
            var __PseudoPurseSystemId__ = default(int);
            
            for (int i = 0; i < length; i++)
            {
                // ReadStringSpan gives the key's content bytes without its header, which is why
                // the comparisons below use the sliced spans.
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // The length switch rules out most keys before any byte comparison; a 19-byte key
                // is only ever compared with the PseudoPurseSystemId bytes.
                switch (stringKey.Length)
                {
                    case 5:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Stamp().Slice(1)))
                        {
                            __Stamp__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                            // continue skips the reader.Skip below, because the value has already
                            // been consumed.
                            continue;
                        }

                        // A key of the right length but with different bytes breaks out to
                        // reader.Skip.
                        break;
                    case 19:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_PseudoPurseSystemId().Slice(1)))
                        {
                            __PseudoPurseSystemId__ = reader.ReadInt32();
                            continue;
                        }

                        break;
                }
                
                // Consumes the value of an unmatched key so the next pass starts at the next key;
                // for example, a key "Extra" reaches case 5, fails the Stamp comparison, and its
                // value is skipped, leaving the result unchanged.
                reader.Skip();
            }

            // Values are passed by position, so this argument order must follow the constructor's
            // parameters.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel(__Stamp__, __PseudoPurseSystemId__);
            // Undoes the DepthStep above so that sibling values are measured at the right depth.
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    ///     Formatter for [TalvoTorWebModelsChatChatStatesModel]
    /// </summary>
    public sealed class TalvoTorWebModelsChatChatStatesModelFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsChatChatStatesModel>
    {
        /// <summary>
        /// The sliced length is 5, which is the only case in this formatter's switch.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Items() => new byte[]{165,73,116,101,109,115};
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsChatChatStatesModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // A one-entry map. The list formatter from the resolver writes each element with
            // whatever formatter the resolver gives for the element type.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel>>().Serialize(ref writer, value.Items, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsChatChatStatesModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // If the Items key is absent, a null list goes to the constructor, not an empty list.
            var __Items__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel>);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 5:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Items().Slice(1)))
                        {
                            // Element formatters that call DepthStep add one more level for each
                            // nested element while it is read.
                            __Items__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsChatChatStateModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }
                
                // Unknown keys, and any same-length key that is not Items, have their values
                // skipped here.
                reader.Skip();
            }

            // Depth is restored only after the list and the model are built.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsChatChatStatesModel(__Items__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    ///     Formatter for [TalvoTorWebModelsCoAppCoAppAuthDetailsModel]
    /// </summary>
    public sealed class TalvoTorWebModelsCoAppCoAppAuthDetailsModelFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel>
    {
        /// <summary>
        /// The four keys slice to lengths 19, 5, 11 and 9, so each gets its own switch case and
        /// needs only one comparison.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_ConfirmationMethods() => new byte[]{179,67,111,110,102,105,114,109,97,116,105,111,110,77,101,116,104,111,100,115};
        private static ReadOnlySpan<byte> GetSpan_Items() => new byte[]{165,73,116,101,109,115};
        private static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[]{171,79,112,101,114,97,116,105,111,110,73,100};
        private static ReadOnlySpan<byte> GetSpan_Challenge() => new byte[]{169,67,104,97,108,108,101,110,103,101};
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // The write order is ConfirmationMethods, Items, OperationId, Challenge, but the
            // reader accepts the keys in any order.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_ConfirmationMethods());
            // The enum goes through the resolver, so its wire form is whatever the resolver's enum
            // formatter produces.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum>().Serialize(ref writer, value.ConfirmationMethods, options);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Serialize(ref writer, value.Items, options);
            writer.WriteRaw(GetSpan_OperationId());
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_Challenge());
            // The string formatter writes nil for a null Challenge and reads nil back as null.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Challenge, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave the enum at its zero value, the list and string null, and
            // OperationId at Guid.Empty.
            var __ConfirmationMethods__ = default(global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum);
            var __Items__ = default(System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>);
            var __OperationId__ = default(System.Guid);
            var __Challenge__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Cases are matched by length, not by their order in the switch.
                    case 5:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Items().Slice(1)))
                        {
                            __Items__ = formatterResolver.GetFormatterWithVerify<System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsAppAuthAuthDetailsItemModel>>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 9:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Challenge().Slice(1)))
                        {
                            __Challenge__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 11:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OperationId().Slice(1)))
                        {
                            __OperationId__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 19:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ConfirmationMethods().Slice(1)))
                        {
                            __ConfirmationMethods__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel.ConfirmationMethodsEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }
                
                reader.Skip();
            }

            // The constructor takes Items before ConfirmationMethods, which differs from the write
            // order, so arguments are matched by position against the constructor, not against the
            // wire.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppAuthDetailsModel(__Items__, __ConfirmationMethods__, __OperationId__, __Challenge__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    ///     Formatter for [TalvoTorWebModelsCoAppCoAppPairingResult]
    /// </summary>
    public sealed class TalvoTorWebModelsCoAppCoAppPairingResultFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppPairingResult>
    {
        /// <summary>
        /// A single key whose sliced length is 3.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Url() => new byte[]{163,85,114,108};
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppPairingResult value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // A one-entry map whose only value is the Url string.
            writer.WriteMapHeader(1);
            writer.WriteRaw(GetSpan_Url());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Url, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppPairingResult Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // An absent Url key leaves null, which goes to the constructor.
            var __Url__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 3:
                        // Only a 3-byte key reaches this comparison; any other length goes
                        // straight to Skip.
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Url().Slice(1)))
                        {
                            __Url__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }
                
                reader.Skip();
            }

            // The model is built from whatever Url was read, or from null.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsCoAppCoAppPairingResult(__Url__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    ///     Formatter for [TalvoTorWebModelsComissionsComission]
    /// </summary>
    public sealed class TalvoTorWebModelsComissionsComissionFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission>
    {
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[]{164,84,121,112,101};
        private static ReadOnlySpan<byte> GetSpan_Percent() => new byte[]{167,80,101,114,99,101,110,116};
        /// <summary>
        /// Min and Max both slice to 3 bytes, so case 3 has to try both before giving up.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_Min() => new byte[]{163,77,105,110};
        private static ReadOnlySpan<byte> GetSpan_Max() => new byte[]{163,77,97,120};
        private static ReadOnlySpan<byte> GetSpan_Prefix() => new byte[]{166,80,114,101,102,105,120};
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // Five entries. The three decimals each go through the resolver's decimal formatter.
            writer.WriteMapHeader(5);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Percent());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Percent, options);
            writer.WriteRaw(GetSpan_Min());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Min, options);
            writer.WriteRaw(GetSpan_Max());
            formatterResolver.GetFormatterWithVerify<decimal>().Serialize(ref writer, value.Max, options);
            writer.WriteRaw(GetSpan_Prefix());
            // Prefix is written last; a null Prefix becomes nil through the string formatter.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Prefix, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum);
            // Absent numeric keys leave 0m, and an absent Type leaves the enum's zero value.
            var __Percent__ = default(decimal);
            var __Min__ = default(decimal);
            var __Max__ = default(decimal);
            var __Prefix__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // A key "Max" fails the Min comparison and then matches Max. A key "Avg" fails
                    // both, breaks, and has its value skipped.
                    case 3:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Min().Slice(1)))
                        {
                            __Min__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Max().Slice(1)))
                        {
                            __Max__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 4:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Type().Slice(1)))
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission.TypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 7:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Percent().Slice(1)))
                        {
                            __Percent__ = formatterResolver.GetFormatterWithVerify<decimal>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Case 6 placed after case 7 has no effect, because the switch selects by
                    // value.
                    case 6:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Prefix().Slice(1)))
                        {
                            __Prefix__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }
                
                reader.Skip();
            }

            // The constructor order is Percent, Min, Max, Type, Prefix, unlike the write order.
            // Every argument is placed by position.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsComissionsComission(__Percent__, __Min__, __Max__, __Type__, __Prefix__);
            reader.Depth--;
            return ____result;
        }
    }

    /// <summary>
    ///     Formatter for [TalvoTorWebModelsConfirmationConfirmationInitiateRequest]
    /// </summary>
    public sealed class TalvoTorWebModelsConfirmationConfirmationInitiateRequestFormatter :IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest>
    {
        private static ReadOnlySpan<byte> GetSpan_Type() => new byte[]{164,84,121,112,101};
        private static ReadOnlySpan<byte> GetSpan_OperationId() => new byte[]{171,79,112,101,114,97,116,105,111,110,73,100};
        /// <summary>
        /// The keys are fixed bytes and do not depend on property names, so renaming a property
        /// leaves the wire key as it is unless these bytes change too. OperationId and VendorCheck
        /// both slice to 11 bytes.
        /// </summary>
        private static ReadOnlySpan<byte> GetSpan_VendorCheck() => new byte[]{171,86,101,110,100,111,114,67,104,101,99,107};
        private static ReadOnlySpan<byte> GetSpan_AndoidAppHash() => new byte[]{173,65,110,100,111,105,100,65,112,112,72,97,115,104};
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            var formatterResolver = options.Resolver;
            // Four entries, written in the order Type, OperationId, VendorCheck, AndoidAppHash.
            writer.WriteMapHeader(4);
            writer.WriteRaw(GetSpan_Type());
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_OperationId());
            formatterResolver.GetFormatterWithVerify<System.Guid>().Serialize(ref writer, value.OperationId, options);
            writer.WriteRaw(GetSpan_VendorCheck());
            // The nested VendorCheck model is written by whatever formatter the resolver returns
            // for its type.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Serialize(ref writer, value.VendorCheck, options);
            writer.WriteRaw(GetSpan_AndoidAppHash());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.AndoidAppHash, options);
        }
        public global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil()) return null;
            
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            // Missing keys leave the enum's zero value, Guid.Empty, a null VendorCheck and a null
            // hash string.
            var __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum);
            var __OperationId__ = default(System.Guid);
            var __VendorCheck__ = default(global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel);
            var __AndoidAppHash__ = default(string);
            
            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    case 4:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Type().Slice(1)))
                        {
                            __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest.TypeEnum>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    // Two keys share length 11, so OperationId is tried first and then VendorCheck
                    // before the value is skipped.
                    case 11:
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_OperationId().Slice(1)))
                        {
                            __OperationId__ = formatterResolver.GetFormatterWithVerify<System.Guid>().Deserialize(ref reader, options);
                            continue;
                        }

                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_VendorCheck().Slice(1)))
                        {
                            // Reading the nested model can add another depth level on top of this
                            // formatter's own DepthStep.
                            __VendorCheck__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsVendorCheckModel>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                    case 13:
                        // Only the 13-byte AndoidAppHash key reaches this case.
                        if(global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_AndoidAppHash().Slice(1)))
                        {
                            __AndoidAppHash__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                            continue;
                        }

                        break;
                }
                
                reader.Skip();
            }

            // The constructor takes OperationId before Type, and the arguments are matched to its
            // parameters by position.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsConfirmationConfirmationInitiateRequest(__OperationId__, __Type__, __VendorCheck__, __AndoidAppHash__);
            // Restores the depth raised by DepthStep once the nested VendorCheck has been read.
            reader.Depth--;
            return ____result;
        }
    }
}
