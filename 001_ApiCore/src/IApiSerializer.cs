/*
 * Serializes objects to bytes and deserializes RestSharp responses, reporting its MIME type.
 */
using RestSharp.Portable;

namespace Api.Core
{
    public interface IApiSerializer
    {
        string MimeType { get; }
        byte[] Serialize<T>(T obj);
        T Deserialize<T>(IRestResponse data);
    }
}
