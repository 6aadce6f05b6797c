/*
 * Byte serializer backed by MessagePack. It uses standard options with Lz4BlockArray compression
 * and the resolver it is given. On failure it logs the target type and the exception, then
 * rethrows, so callers still see the error.
 */
using System;
using MessagePack;
using TelleTix.Core.Logging;
using App.Utils.Serialization;

namespace App.Core.Serialization
{
	public class MessagePackSerializer : IByteSerializer
	{
		private MessagePackSerializerOptions _options;
		public MessagePackSerializer(IFormatterResolver resolver)
		{
			_options = MessagePackSerializerOptions.Standard
				.WithCompression(MessagePackCompression.Lz4BlockArray)
				.WithResolver(resolver);
		}

		/// <summary>
		/// Identifies this format to callers of IByteSerializer.
		/// </summary>
		public string Type => "Mp2";

		public byte[] SerializeToBytes<T>(T obj)
		{
			try
			{
				return MessagePack.MessagePackSerializer.Serialize(obj, _options);
			}
			catch (Exception ex)
			{
				Logger.Error(this, typeof(T).ToString());
				Logger.Exception(this, ex);
				// Rethrows with the original stack trace, after logging.
				throw;
			}
		}

		public T Deserialize<T>(byte[] data)
		{
			try
			{
				return MessagePack.MessagePackSerializer.Deserialize<T>(data, _options);
			}
			catch (Exception ex)
			{
				Logger.Error(this, typeof(T).ToString());
				Logger.Exception(this, ex);
				throw;
			}
		}
	}
}
