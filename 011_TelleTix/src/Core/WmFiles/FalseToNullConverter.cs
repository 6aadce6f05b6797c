/*
 * A Newtonsoft.Json converter, applying only to PreviewItem, that reads a JSON false as null and
 * deserializes anything else normally. CanWrite is false, so it only reads.
 */
using System;
using Newtonsoft.Json;

namespace TelleTix.Core.WmFiles
{
    public class FalseToNullConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            var valueAsString = reader.Value?.ToString();
            // Boolean false prints as "False", hence ToLower. The string "false" matches too,
            // while an object start has a null Value and goes on to be deserialized.
            if (valueAsString?.ToLower().Trim() == "false")
            {
                return null;
            }

            var item = serializer.Deserialize(reader, objectType);

            return item;
        }

        public override bool CanConvert(Type objectType)
        {
            if (objectType == typeof(PreviewItem)) return true;

            return false;
        }
    }
}
