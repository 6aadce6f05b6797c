namespace App.Utils.Serialization
{
    /// <summary>
    /// Turns objects into bytes and back. Type names the format, so data written by one
    /// serializer is never read with another.
    /// </summary>
    public interface IByteSerializer
    {
        string Type { get; }

        byte[] SerializeToBytes<T>(T obj);

        T Deserialize<T>(byte[] data);
    }
}
