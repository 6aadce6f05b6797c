/*
 * Converts the place model, including its list of metro entries, to and from a 12-entry
 * MessagePack map keyed by property name. Serialize writes each key from a pre-encoded span and
 * each value either directly or through options.Resolver. The Metros list goes through the
 * resolver's list formatter, which in turn needs a formatter for the metro model from the same
 * resolver. Deserialize matches keys by length and then by GetKey chunks or a full byte
 * comparison. It skips unknown keys and passes the collected values to the constructor in one
 * call.
 */
using System;
using System.Collections.Generic;
using MessagePack;



namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Keeps no instance state. Each GetSpan helper holds a header byte followed by the key text,
    /// and Serialize writes it unchanged.
    /// </summary>
    public sealed class TalvoTorWebModelsMegasellerPlaceModelFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel>
    {
        // Id
        private static global::System.ReadOnlySpan<byte> GetSpan_Id() => new byte[] { 162, 73, 100 };
        // Name
        private static global::System.ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
        // ObjectType
        private static global::System.ReadOnlySpan<byte> GetSpan_ObjectType() => new byte[] { 170, 79, 98, 106, 101, 99, 116, 84, 121, 112, 101 };
        // Address
        private static global::System.ReadOnlySpan<byte> GetSpan_Address() => new byte[] { 167, 65, 100, 100, 114, 101, 115, 115 };
        // Phone
        private static global::System.ReadOnlySpan<byte> GetSpan_Phone() => new byte[] { 165, 80, 104, 111, 110, 101 };
        // Site
        private static global::System.ReadOnlySpan<byte> GetSpan_Site() => new byte[] { 164, 83, 105, 116, 101 };
        // BeginServingHour
        private static global::System.ReadOnlySpan<byte> GetSpan_BeginServingHour() => new byte[] { 176, 66, 101, 103, 105, 110, 83, 101, 114, 118, 105, 110, 103, 72, 111, 117, 114 };
        // EndServingHour
        private static global::System.ReadOnlySpan<byte> GetSpan_EndServingHour() => new byte[] { 174, 69, 110, 100, 83, 101, 114, 118, 105, 110, 103, 72, 111, 117, 114 };
        // WorkingDays
        private static global::System.ReadOnlySpan<byte> GetSpan_WorkingDays() => new byte[] { 171, 87, 111, 114, 107, 105, 110, 103, 68, 97, 121, 115 };
        // Latitude
        private static global::System.ReadOnlySpan<byte> GetSpan_Latitude() => new byte[] { 168, 76, 97, 116, 105, 116, 117, 100, 101 };
        // Longitude
        private static global::System.ReadOnlySpan<byte> GetSpan_Longitude() => new byte[] { 169, 76, 111, 110, 103, 105, 116, 117, 100, 101 };
        // Metros
        private static global::System.ReadOnlySpan<byte> GetSpan_Metros() => new byte[] { 166, 77, 101, 116, 114, 111, 115 };

        public void Serialize(ref global::MessagePack.MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel value, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNil();
                return;
            }

            IFormatterResolver formatterResolver = options.Resolver;
            // Must equal the twelve key/value pairs written below.
            writer.WriteMapHeader(12);
            writer.WriteRaw(GetSpan_Id());
            writer.Write(value.Id);
            writer.WriteRaw(GetSpan_Name());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Name, options);
            writer.WriteRaw(GetSpan_ObjectType());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.ObjectType, options);
            writer.WriteRaw(GetSpan_Address());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Address, options);
            writer.WriteRaw(GetSpan_Phone());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Phone, options);
            writer.WriteRaw(GetSpan_Site());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Site, options);
            writer.WriteRaw(GetSpan_BeginServingHour());
            // The serving hours and working days are written as strings, without any parsing or
            // validation.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.BeginServingHour, options);
            writer.WriteRaw(GetSpan_EndServingHour());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.EndServingHour, options);
            writer.WriteRaw(GetSpan_WorkingDays());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.WorkingDays, options);
            writer.WriteRaw(GetSpan_Latitude());
            // Latitude and Longitude are nullable, so a missing coordinate is written as nil
            // instead of zero.
            formatterResolver.GetFormatterWithVerify<double?>().Serialize(ref writer, value.Latitude, options);
            writer.WriteRaw(GetSpan_Longitude());
            formatterResolver.GetFormatterWithVerify<double?>().Serialize(ref writer, value.Longitude, options);
            writer.WriteRaw(GetSpan_Metros());
            // The list is written by a formatter from the resolver, which handles each item with
            // the metro model's formatter.
            formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel>>().Serialize(ref writer, value.Metros, options);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel Deserialize(ref global::MessagePack.MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // Raises the nesting depth. This matters here because the Metros list nests further
            // maps inside this one. Depth-- before the return undoes it.
            options.Security.DepthStep(ref reader);
            IFormatterResolver formatterResolver = options.Resolver;
            // Keys may come in any order. Absent ones leave their locals at the defaults below: 0
            // for Id and null for the rest.
            var length = reader.ReadMapHeader();
			var __Id__ = default(int);
			var __Name__ = default(string);
			var __ObjectType__ = default(string);
			var __Address__ = default(string);
			var __Phone__ = default(string);
			var __Site__ = default(string);
			var __BeginServingHour__ = default(string);
			var __EndServingHour__ = default(string);
			var __WorkingDays__ = default(string);
			var __Latitude__ = default(double?);
			var __Longitude__ = default(double?);
			var __Metros__ = default(global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel>);
			for (int i = 0; i < length; i++)
			{
			    var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
			    switch (stringKey.Length)
			    {
			        default:
			        FAIL:
			            reader.Skip();
			            continue;
			        case 2:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 25673UL) goto FAIL;
			            __Id__ = reader.ReadInt32();
			            continue;
			        case 4:
			            // Name and Site each fill a four-byte key exactly, so the GetKey value
			            // alone identifies them and no tail check follows.
			            switch (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
			            {
			                case 1701667150UL: // Name
			                    __Name__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			                    continue;
			                case 1702127955UL: // Site
			                    __Site__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			                    continue;
			                default: 
			                    goto FAIL;
			            }

			        case 10:
			            // Only one property has a 10-byte key here, so a full byte comparison
			            // against the span without its header is used.
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_ObjectType().Slice(1))) goto FAIL;
			            __ObjectType__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 7:
			            // The seven-byte and five-byte keys fit within one chunk, so a single
			            // GetKey comparison covers the whole key.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 32496501869798465UL) goto FAIL;
			            __Address__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 5:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 435644491856UL) goto FAIL;
			            __Phone__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 16:
			            // The 16-, 14- and 11-byte keys are each unique at their length and are
			            // compared in full.
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_BeginServingHour().Slice(1))) goto FAIL;
			            __BeginServingHour__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 14:
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_EndServingHour().Slice(1))) goto FAIL;
			            __EndServingHour__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 11:
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_WorkingDays().Slice(1))) goto FAIL;
			            __WorkingDays__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
			            continue;
			        case 8:
			            // Latitude is exactly eight bytes long, so one chunk covers it. Longitude,
			            // at nine bytes, is checked by full comparison instead.
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 7306093638347678028UL) goto FAIL;
			            __Latitude__ = formatterResolver.GetFormatterWithVerify<double?>().Deserialize(ref reader, options);
			            continue;
			        case 9:
			            if(!global::System.MemoryExtensions.SequenceEqual<byte>(stringKey, GetSpan_Longitude().Slice(1))) goto FAIL;
			            __Longitude__ = formatterResolver.GetFormatterWithVerify<double?>().Deserialize(ref reader, options);
			            continue;
			        case 6:
			            if(global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 126922498794829UL) goto FAIL;
			            // If the Metros key is absent, the list stays null rather than empty.
			            __Metros__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.List<global::IO.Swagger.Model.TalvoTorWebModelsMegasellerMetroModel>>().Deserialize(ref reader, options);
			            continue;
			    }
			}
			
			// Arguments are passed by position, so their order must follow the constructor's
			// parameter list.
			var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsMegasellerPlaceModel(__Id__, __Name__, __ObjectType__, __Address__, __Phone__, __Site__, __BeginServingHour__, __EndServingHour__, __WorkingDays__, __Latitude__, __Longitude__, __Metros__);
			reader.Depth--;
			return ____result;
        }
    }
}
