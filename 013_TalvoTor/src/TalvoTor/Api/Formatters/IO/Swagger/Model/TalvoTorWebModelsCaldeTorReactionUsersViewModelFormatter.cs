/*
 * Converts a reaction-users view model, made of an integer total and a list of user-reaction
 * models, to and from a two-entry MessagePack map. The integer is written and read directly, while
 * the list goes through the resolver's List formatter. Deserialize takes the keys in any order,
 * skips unknown keys and builds the model through its constructor; a null model travels as nil.
 */
using System;
using System.Buffers;
using MessagePack;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel
    /// </summary>
    public sealed class TalvoTorWebModelsCaldeTorReactionUsersViewModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel>
    {
        private static global::System.ReadOnlySpan<byte> GetSpan_Total() => new byte[6] { 165, 84, 111, 116, 97, 108 };

        private static global::System.ReadOnlySpan<byte> GetSpan_Items() => new byte[6] { 165, 73, 116, 101, 109, 115 };

        /// <summary>
        /// Serialize
        /// </summary>
        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            var formatterResolver = options.Resolver;
            // The count 2 must equal the number of pairs written below.
            writer.WriteMapHeader(2);
            writer.WriteRaw(GetSpan_Total());
            // Total goes directly to the writer, which picks its compact integer encoding.
            writer.Write(value.Total);
            writer.WriteRaw(GetSpan_Items());
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel>>().Serialize(ref writer, value.Items, options);
        }

        /// <summary>
        /// Deserialize
        /// </summary>
        public global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // The depth is raised and checked against the options' security limit, then lowered
            // after the model is built.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            var length = reader.ReadMapHeader();
            var __Total__ = default(int);
            var __Items__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel>);

            for (int i = 0; i < length; i++)
            {
                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                // Both keys are five bytes long, so they share one length check and are told apart
                // by their packed GetKey value.
                if (stringKey.Length == 5)
                {
                    switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                    {
                        case 465491488596UL:
                            // ReadInt32 throws when the value is not an integer that fits in an
                            // int.
                            __Total__ = reader.ReadInt32();
                            continue;
                        case 495756604489UL:
                            __Items__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorUserReactionViewModel>>().Deserialize(ref reader, options);
                            continue;
                    }
                }

                // Any key that is not matched has its whole value skipped.
                reader.Skip();
            }

            // A missing Items key gives a null list, and a missing Total key gives 0.
            global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel __result = new global::IO.Swagger.Model.TalvoTorWebModelsCaldeTorReactionUsersViewModel(__Total__, __Items__);
            reader.Depth--;
            return __result;
        }
    }
}
