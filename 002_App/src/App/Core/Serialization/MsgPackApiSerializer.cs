/*
 * API body serializer using MessagePack with Lz4BlockArray compression and a supplied resolver. It
 * writes request bodies and reads REST responses from their raw bytes. Failures log the type and
 * message, then rethrow.
 */
using Api.Core;
using MessagePack;
using RestSharp.Portable;
using System;
using TelleTix.Core.Logging;

namespace App.Core.Serialization
{
	public class MsgPackApiSerializer : IApiSerializer
	{
		private MessagePackSerializerOptions _options;

		public MsgPackApiSerializer(IFormatterResolver resolver)
		{
			_options = MessagePackSerializerOptions.Standard
				.WithCompression(MessagePackCompression.Lz4BlockArray)
				.WithResolver(resolver);
		}

		/// <summary>
		/// Sent as the content type, so the server knows the body is LZ4-compressed MessagePack.
		/// </summary>
		public string MimeType => "application/x-lz4-msgpack2";

		public byte[] Serialize<T>(T obj)
		{
			try
			{
				return MessagePack.MessagePackSerializer.Serialize(obj, _options);
			}
			catch (Exception ex)
			{
				Logger.Error(this, $"{typeof(T)} {ex.Message}");
				Logger.Exception(this, ex);
				throw;
			}
		}

		public T Deserialize<T>(IRestResponse data)
		{
			try
			{
				// Reads RawBytes directly, so it does not go through any text decoding of the
				// response.
				return MessagePack.MessagePackSerializer.Deserialize<T>(data.RawBytes, _options);
			}
			catch (Exception ex)
			{
				Logger.Error(this, $"{typeof(T)} {ex.Message}");
				Logger.Exception(this, ex);
				throw;
			}
		}
	}
}
