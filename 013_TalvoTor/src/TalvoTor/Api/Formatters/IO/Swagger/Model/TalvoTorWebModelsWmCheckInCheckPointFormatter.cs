/*
 * Converts a check-point model to and from a MessagePack map keyed by property name. Serialize
 * writes seventeen key/value pairs in a fixed order. Each key comes from a pre-encoded GetSpan
 * helper. Numbers and booleans go straight to the writer, while the enum, DateTime, string and
 * nested network-data values go through formatters supplied by the options' resolver. Deserialize
 * accepts the keys in any order: it dispatches first on key length and then on the key bytes,
 * skips unknown keys, and hands the collected values to the model's constructor.
 */
using MessagePack;
using MessagePack.Formatters;
using System;
using System.Buffers;
using global::IO.Swagger.Model;

namespace TalvoTor.Api.Formatters.IO.Swagger.Model
{
    /// <summary>
    /// Has no fields; each method works only from its arguments and the options passed in.
    /// </summary>
    public sealed class TalvoTorWebModelsWmCheckInCheckPointFormatter : IMessagePackFormatter<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint>
    {
        
        
        /// <summary>
        /// Each helper returns one key already encoded as a MessagePack string: a header byte
        /// followed by the key bytes. Returning a constant byte array as ReadOnlySpan&lt;byte&gt;
        /// lets the C# compiler point at static data instead of allocating on each call. Serialize
        /// writes these spans verbatim with WriteRaw, and Deserialize compares against them after
        /// Slice(1) drops the header. Renaming a key therefore means changing the bytes, the header
        /// byte and the matching GetKey constant in Deserialize together.
        /// </summary>
        private static System.ReadOnlySpan<byte> GetSpan_Type() { return new byte[]{164,84,121,112,101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Latitude() { return new byte[]{168,76,97,116,105,116,117,100,101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Longitude() { return new byte[]{169,76,111,110,103,105,116,117,100,101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Altitude() { return new byte[]{168,65,108,116,105,116,117,100,101}; }
        private static System.ReadOnlySpan<byte> GetSpan_Accuracy() { return new byte[]{168,65,99,99,117,114,97,99,121}; }
        private static System.ReadOnlySpan<byte> GetSpan_AltitudeAccuracy() { return new byte[]{176,65,108,116,105,116,117,100,101,65,99,99,117,114,97,99,121}; }
        private static System.ReadOnlySpan<byte> GetSpan_Heading() { return new byte[]{167,72,101,97,100,105,110,103}; }
        private static System.ReadOnlySpan<byte> GetSpan_Speed() { return new byte[]{165,83,112,101,101,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_SendDateTimeUtc() { return new byte[]{175,83,101,110,100,68,97,116,101,84,105,109,101,85,116,99}; }
        private static System.ReadOnlySpan<byte> GetSpan_EventDateTimeUtc() { return new byte[]{176,69,118,101,110,116,68,97,116,101,84,105,109,101,85,116,99}; }
        private static System.ReadOnlySpan<byte> GetSpan_LocationDateTimeUtc() { return new byte[]{179,76,111,99,97,116,105,111,110,68,97,116,101,84,105,109,101,85,116,99}; }
        private static System.ReadOnlySpan<byte> GetSpan_ReferenceId() { return new byte[]{171,82,101,102,101,114,101,110,99,101,73,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_Provider() { return new byte[]{168,80,114,111,118,105,100,101,114}; }
        private static System.ReadOnlySpan<byte> GetSpan_Ssid() { return new byte[]{164,83,115,105,100}; }
        private static System.ReadOnlySpan<byte> GetSpan_NetworkData() { return new byte[]{171,78,101,116,119,111,114,107,68,97,116,97}; }
        private static System.ReadOnlySpan<byte> GetSpan_Tag() { return new byte[]{163,84,97,103}; }
        private static System.ReadOnlySpan<byte> GetSpan_IsFake() { return new byte[]{166,73,115,70,97,107,101}; }
        
        public void Serialize(ref MessagePackWriter writer, global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint value, MessagePackSerializerOptions options)
        {
            // A null model becomes nil, which Deserialize turns back into null through TryReadNil.
            if (value == null)
            {
                writer.WriteNil();
                return;
            }
            
            var formatterResolver = options.Resolver;
            // Must equal the number of key/value pairs written below. A mismatch makes readers
            // pair keys and values wrongly for the rest of the stream.
            writer.WriteMapHeader(17);
            writer.WriteRaw(GetSpan_Type());
            // The enum is written by the resolver's formatter, so its wire form is decided by the
            // resolver configured in options, not here.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint.TypeEnum>().Serialize(ref writer, value.Type, options);
            writer.WriteRaw(GetSpan_Latitude());
            // Doubles are written directly and read back with ReadDouble in Deserialize.
            writer.Write(value.Latitude);
            writer.WriteRaw(GetSpan_Longitude());
            writer.Write(value.Longitude);
            writer.WriteRaw(GetSpan_Altitude());
            writer.Write(value.Altitude);
            writer.WriteRaw(GetSpan_Accuracy());
            writer.Write(value.Accuracy);
            writer.WriteRaw(GetSpan_AltitudeAccuracy());
            writer.Write(value.AltitudeAccuracy);
            writer.WriteRaw(GetSpan_Heading());
            writer.Write(value.Heading);
            writer.WriteRaw(GetSpan_Speed());
            writer.Write(value.Speed);
            writer.WriteRaw(GetSpan_SendDateTimeUtc());
            // The three timestamps are all written through the resolver's DateTime formatter, so
            // their encoding follows the configured resolver.
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.SendDateTimeUtc, options);
            writer.WriteRaw(GetSpan_EventDateTimeUtc());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.EventDateTimeUtc, options);
            writer.WriteRaw(GetSpan_LocationDateTimeUtc());
            formatterResolver.GetFormatterWithVerify<System.DateTime>().Serialize(ref writer, value.LocationDateTimeUtc, options);
            writer.WriteRaw(GetSpan_ReferenceId());
            // ReferenceId is a long; the writer picks the smallest MessagePack integer form for
            // it, and Deserialize reads it back with ReadInt64.
            writer.Write(value.ReferenceId);
            writer.WriteRaw(GetSpan_Provider());
            // The key is written unconditionally, so a null string still produces the key followed
            // by whatever the string formatter writes for null.
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Provider, options);
            writer.WriteRaw(GetSpan_Ssid());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Ssid, options);
            writer.WriteRaw(GetSpan_NetworkData());
            // The nested value is written by whatever formatter the resolver returns for the
            // network-data type. With the network-data formatter in this document, that is a
            // three-entry sub-map, or nil when NetworkData is null.
            formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData>().Serialize(ref writer, value.NetworkData, options);
            writer.WriteRaw(GetSpan_Tag());
            formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.Tag, options);
            writer.WriteRaw(GetSpan_IsFake());
            writer.Write(value.IsFake);
        }

        public global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            if (reader.TryReadNil())
            {
                return null;
            }

            // DepthStep raises the reader's nesting depth and throws once the options' security
            // limit is exceeded. The matching Depth-- comes just before the return.
            options.Security.DepthStep(ref reader);
            var formatterResolver = options.Resolver;
            // The loop trusts this count: each of the length entries must be a string key followed
            // by exactly one value.
            var length = reader.ReadMapHeader();
            // Every property starts at its default. A key absent from the input leaves 0, false,
            // null or the default DateTime or enum in the model rather than raising an error, and
            // a repeated key overwrites the earlier value.
            global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint.TypeEnum __Type__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint.TypeEnum);
            double __Latitude__ = default(double);
            double __Longitude__ = default(double);
            double __Altitude__ = default(double);
            double __Accuracy__ = default(double);
            double __AltitudeAccuracy__ = default(double);
            double __Heading__ = default(double);
            double __Speed__ = default(double);
            System.DateTime __SendDateTimeUtc__ = default(System.DateTime);
            System.DateTime __EventDateTimeUtc__ = default(System.DateTime);
            System.DateTime __LocationDateTimeUtc__ = default(System.DateTime);
            long __ReferenceId__ = default(long);
            string __Provider__ = default(string);
            string __Ssid__ = default(string);
            global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData __NetworkData__ = default(global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData);
            string __Tag__ = default(string);
            bool __IsFake__ = default(bool);
            
            for (int i = 0; i < length; i++)
            {
                // The returned span holds only the key bytes, without the string header, so the
                // length switch below works on key length alone.
                var stringKey = MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                switch (stringKey.Length)
                {
                    // Reached for any key length that no known key has, and by every goto FAIL.
                    // Skip consumes the whole value after the key, so unknown keys are ignored and
                    // the reader stays aligned on the next key.
                    default:
                    FAIL:
                        reader.Skip();
                        continue;
                    case 4:
                        // GetKey reads up to eight bytes of the key as one ulong and advances
                        // stringKey past them. A four-byte key fits in one call, so one value
                        // decides between the two four-byte keys.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 1701869908UL: 
                                __Type__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint.TypeEnum>().Deserialize(ref reader, options);
                                break;
                            case 1684632403UL: 
                                __Ssid__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                    case 8:
                        // The four eight-byte keys are each matched by a single GetKey value; any
                        // other eight-byte key goes to FAIL.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7306093638347678028UL: 
                                __Latitude__ = reader.ReadDouble();
                                break;
                            case 7306093638347680833UL: 
                                __Altitude__ = reader.ReadDouble();
                                break;
                            case 8243105097092919888UL: 
                                __Provider__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                break;
                            case 8746942045507248961UL: 
                                __Accuracy__ = reader.ReadDouble();
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                    case 9:
                        // The only nine-byte key is compared byte for byte with the Longitude span
                        // minus its header byte.
                        if (!System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_Longitude().Slice(1)))
                        {
                            goto FAIL;
                        }
                        
                        __Longitude__ = reader.ReadDouble();
                        break;
                    case 16:
                        // Sixteen-byte keys need two GetKey calls: the first selects the candidate
                        // from the first eight bytes and the second must match the remaining
                        // eight. The first constant here equals the eight-byte Altitude constant,
                        // and the second equals the Accuracy constant. Those keys share bytes, and
                        // only the length switch keeps them apart.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 7306093638347680833UL: 
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)8746942045507248961UL)) goto FAIL;
                                __AltitudeAccuracy__ = reader.ReadDouble();
                                break;
                            case 8386059247999612485UL: 
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)7166446801168979045UL)) goto FAIL;
                                __EventDateTimeUtc__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                    case 7:
                        // Seven bytes fit in one GetKey value, so a single inequality test both
                        // identifies and confirms the key; the five-, three- and six-byte cases
                        // below work the same way.
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)29113321535923528UL)) goto FAIL;
                        __Heading__ = reader.ReadDouble();
                        break;
                    case 5:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)431197876307UL)) goto FAIL;
                        __Speed__ = reader.ReadDouble();
                        break;
                    case 15:
                        // Like the nine-byte case, the only fifteen-byte key is compared in full
                        // with SequenceEqual rather than through GetKey values.
                        if (!System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_SendDateTimeUtc().Slice(1)))
                        {
                            goto FAIL;
                        }
                        
                        __SendDateTimeUtc__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                        break;
                    case 19:
                        // The only nineteen-byte key is checked the same way, against the full
                        // span without its header.
                        if (!System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_LocationDateTimeUtc().Slice(1)))
                        {
                            goto FAIL;
                        }
                        
                        __LocationDateTimeUtc__ = formatterResolver.GetFormatterWithVerify<System.DateTime>().Deserialize(ref reader, options);
                        break;
                    case 11:
                        // Two eleven-byte keys: the first GetKey value tells them apart by their
                        // first eight bytes, and the second call checks the last three.
                        switch (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey))
                        {
                            case 4930160040158192974UL: 
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)6386785UL)) goto FAIL;
                                __NetworkData__ = formatterResolver.GetFormatterWithVerify<global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInNetworkData>().Deserialize(ref reader, options);
                                break;
                            case 7164775599194924370UL: 
                                if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)6572389UL)) goto FAIL;
                                // ReadInt64 accepts any MessagePack integer that fits in a long.
                                __ReferenceId__ = reader.ReadInt64();
                                break;
                            default: 
                                goto FAIL;
                        }
                        
                        break;
                    case 3:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)6775124UL)) goto FAIL;
                        __Tag__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                        break;
                    case 6:
                        if (MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != ((ulong)111511867913033UL)) goto FAIL;
                        // ReadBoolean expects a MessagePack boolean here; a value of another type
                        // makes it throw.
                        __IsFake__ = reader.ReadBoolean();
                        break;
                }
            }
            
            // Arguments follow the model constructor's parameter order, not the key order: Type
            // comes after the three timestamps here. Any change must follow the constructor
            // signature.
            var ____result = new global::IO.Swagger.Model.TalvoTorWebModelsWmCheckInCheckPoint(__Latitude__, __Longitude__, __Altitude__, __Accuracy__, __AltitudeAccuracy__, __Heading__, __Speed__, __SendDateTimeUtc__, __EventDateTimeUtc__, __LocationDateTimeUtc__, __Type__, __ReferenceId__, __Provider__, __Ssid__, __NetworkData__, __Tag__, __IsFake__);
            // Undoes the DepthStep increment, so later values at this level are measured from the
            // same depth.
            reader.Depth--;
            return ____result;
        }
    }
    

}
