/*
 * Sends a stream to a url as a multipart/form-data POST through HttpWebRequest, with the user's
 * file-session cookie and a locale in the Cookie header. Upload assembles the optional form fields
 * (location metadata from GetLocation, then the description), the file part header and the closing
 * boundary, and sets an exact ContentLength. It then streams the file in chunks with percent
 * progress and turns the reply body into an UploadResult. CreateWebRequest and Upload are virtual,
 * so a subclass can replace how requests are created or sent.
 */
namespace TelleTix.Core.WmFiles
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using global::App.Core.Geolocation;
	using global::App.Core.Settings;
	using Exceptions;
	using Ioc;
	using Logging;
	using Model;
	using Newtonsoft.Json;
	using Resx;
	using Settings;
	using Xamarin.Essentials;

	public class FileUploader : IFileUploader
	{
		#region Constructors

		public FileUploader(QuaritroUserModel user, ICommonClientSettings cs, IGeolocator geo)
		{
			_user = user;
			_cs = cs;
			_geo = geo;
		}

		#endregion

		#region Properties

		private readonly QuaritroUserModel _user;
		private readonly ICommonClientSettings _cs;
		private readonly IGeolocator _geo;

		/// <summary>
		/// Both values are milliseconds, as HttpWebRequest expects: 40000 is 40 s and 10000 is 10
		/// s.
		/// </summary>
		private const int Timeout = 40000;
		private const int ReadWriteTimeout = 10000;

		#endregion

		#region Private members

		/// <summary>
		/// Returns null unless _user.UserName is listed in EnableEventCheckInWmids. Any exception
		/// is logged through this.Exception and swallowed, so the upload goes ahead without
		/// location metadata.
		/// </summary>
		private async Task<Xamarin.Essentials.Location> GetLocation()
		{
			try
			{
				var settings = Resolver.Resolve<QuaritroClientSettings>();
				var wmid = _user.UserName;

				if(!settings.EnableEventCheckInWmids.Contains(wmid))
				{
					return null;
				}

				return await _geo.GetLocationIfGranted(5000).ConfigureAwait(false);
			}
			catch(Exception error)
			{
				this.Exception(error);
			}

			return null;
		}

		#endregion

		#region IFileUploader Members

		protected virtual HttpWebRequest CreateWebRequest(string url)
		{
			var request = (HttpWebRequest)WebRequest.Create(url);

			return request;
		}

		public virtual async Task<UploadResult> Upload(string url, string name, string description, Action<int> progress, Stream data, long size, CancellationToken ct)
		{
			// ReSharper disable once PossibleMultipleEnumeration
			name = name.TrimStart('.');

			// Awaited outside the try, so a failure here is never remapped to
			// OperationCanceledException.
			var sessionCookie = await _user.WmFiles.SessionSource.GetCookie();

			try
			{
				var boundary = string.Format("----CustomBoundary{0:x}", DateTime.Now.Ticks);

				var request = CreateWebRequest(url);

				request.ContentType = "multipart/form-data; boundary=" + boundary;
				request.Method = "POST";
				request.KeepAlive = true;
				request.AllowAutoRedirect = false;
				request.Timeout = Timeout;
				request.ReadWriteTimeout = ReadWriteTimeout;
				// Write buffering is off, so the body goes straight out and ContentLength must be
				// exact before the request stream is opened.
				request.AllowReadStreamBuffering = false;
				request.AllowWriteStreamBuffering = false;

				// SetCookie writes the header by hand with the locale appended, e.g. an en-US
				// culture ends it with "; locale=en".
				var sid = new Cookie("session_id", sessionCookie) { Secure = true, HttpOnly = true };
				SetCookie(request, sid);

				string boundaryString = "\r\n--" + boundary + "\r\n";
				var boundarybytes = Encoding.UTF8.GetBytes(boundaryString);
				var endBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--");

				var header = string.Format("Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n", "file", name);
				var headerbytes = Encoding.UTF8.GetBytes(header);

				var sb = new StringBuilder();

				var location = await GetLocation().ConfigureAwait(false);

				if(location != null)
				{
					var jsonLocation = JsonConvert.SerializeObject(new { file = new { metadata = new { lat = location.Latitude, lon = location.Longitude, accuracy = (int)location.Accuracy } } });
					AddParameter(sb, boundaryString, "file[metadata]", jsonLocation);
				}

				if(!string.IsNullOrEmpty(description))
				{
					AddParameter(sb, boundaryString, "file[description]", description);
				}

				// The body order is the form fields, each opened by boundaryString, then the file
				// boundary, file header, file bytes and closing boundary, exactly as written
				// below.
				var parambytes = Encoding.UTF8.GetBytes(sb.ToString());

				// size must equal the number of bytes data yields. E.g. a 1000-byte file with no
				// fields gives 1000 plus the lengths of the three framing arrays.
				var contentLength = boundarybytes.Length + headerbytes.Length + size + endBoundaryBytes.Length + parambytes.Length;

				request.ContentLength = contentLength;

				var requestStream = await request.GetRequestStreamAsync().ConfigureAwait(false);

				try
				{
					await requestStream.WriteAsync(parambytes, 0, parambytes.Length, ct).ConfigureAwait(false);
					await requestStream.WriteAsync(boundarybytes, 0, boundarybytes.Length, ct).ConfigureAwait(false);
					await requestStream.WriteAsync(headerbytes, 0, headerbytes.Length, ct).ConfigureAwait(false);

					await WriteFileWithProgress(progress, data, size, ct, requestStream).ConfigureAwait(false);

					await requestStream.WriteAsync(endBoundaryBytes, 0, endBoundaryBytes.Length, ct).ConfigureAwait(false);
				}
				finally
				{
					// ReSharper disable once MergeCastWithTypeCheck
					requestStream?.Dispose();
				}

				ct.ThrowIfCancellationRequested();

				using(var response = await request.GetResponseAsync().ConfigureAwait(false))
				{
					// Redirects are not followed, so a 3xx reply reaches this check and becomes an
					// upload failure. 4xx and 5xx replies already throw WebException from
					// GetResponseAsync.
					if(((HttpWebResponse)response).StatusCode >= HttpStatusCode.Ambiguous)
						throw new UserMessageException(SR.Files_Upload_Exception);

					ct.ThrowIfCancellationRequested();

					// The variable is reused for the response body, which is read whole and parsed
					// by UploadResult.
					requestStream = response.GetResponseStream();
					try
					{
						using(var sr = new StreamReader(requestStream))
						{
							var result = await sr.ReadToEndAsync().ConfigureAwait(false);

							return new UploadResult(name, result);
						}
					}
					finally
					{
						// ReSharper disable once MergeCastWithTypeCheck
						requestStream?.Dispose();
					}
				}
			}
			catch(Exception)
			{
				// Any failure once the token is cancelled surfaces as a plain
				// OperationCanceledException, and other errors are rethrown unchanged.
				if(ct.IsCancellationRequested)
				{
					throw new OperationCanceledException();
				}

				throw;
			}
		}

		private static void AddParameter(StringBuilder sb, string boundary, string name, string value)
		{
			sb.Append(boundary);
			sb.AppendFormat("Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}", name, value);
		}

		private static async Task WriteFileWithProgress(Action<int> progress, Stream data, long size, CancellationToken ct, Stream requestStream)
		{
			// Copies in 81920-byte chunks, checking cancellation around each write and reporting
			// progress after it.
			var buffer = new byte[81920];
			var total = 0;

			ct.ThrowIfCancellationRequested();
			int bytesRead;
			while((bytesRead = await data.ReadAsync(buffer, 0, buffer.Length, ct).ConfigureAwait(false)) != 0)
			{
				ct.ThrowIfCancellationRequested();
				await requestStream.WriteAsync(buffer, 0, bytesRead, ct).ConfigureAwait(false);
				total += bytesRead;
				ct.ThrowIfCancellationRequested();
				progress(GetProgressPercent(total, size));
			}
		}

		/// <summary>
		/// Computes an integer percent as 100 * current / total, e.g. 40960 of 81920 gives 50. Long
		/// arithmetic keeps large files from overflowing.
		/// </summary>
		protected static int GetProgressPercent(long current, long total)
		{
			return (int)((100 * current) / total);
		}

		protected void SetCookie(HttpWebRequest request, Cookie cookie)
		{
			request.Headers.Add("Cookie", $"{cookie}; locale={_cs.CurrentCulture.TwoLetterISOLanguageName}");
		}

		#endregion
	}
}
