using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace App.Utils.Http
{
    public class HttpProgressEventArgs : EventArgs
    {
        public HttpProgressEventArgs(long bytesTransferred, long? totalBytes)
        {
            BytesTransferred = bytesTransferred;
            TotalBytes = totalBytes;
        }

        /// <summary>
        /// Bytes of the body read so far.
        /// </summary>
        public long BytesTransferred { get; }

        /// <summary>
        /// The body's Content-Length, when the server sent one.
        /// </summary>
        public long? TotalBytes { get; }
    }

    /// <summary>
    /// Reports how much of each response body has been read, as the reader reads it.
    /// </summary>
    public class ProgressMessageHandler : DelegatingHandler
    {
        public ProgressMessageHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {
        }

        public event EventHandler<HttpProgressEventArgs> HttpReceiveProgress;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (response.Content != null)
            {
                var inner = response.Content;
                var total = inner.Headers.ContentLength;
                var stream = await inner.ReadAsStreamAsync().ConfigureAwait(false);
                var content = new StreamContent(new ProgressStream(stream, read =>
                    HttpReceiveProgress?.Invoke(request, new HttpProgressEventArgs(read, total))));
                foreach (var header in inner.Headers)
                {
                    content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }

                response.Content = content;
            }

            return response;
        }

        private sealed class ProgressStream : Stream
        {
            private readonly Stream _inner;
            private readonly Action<long> _report;
            private long _read;

            public ProgressStream(Stream inner, Action<long> report)
            {
                _inner = inner;
                _report = report;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return Count(_inner.Read(buffer, offset, count));
            }

            public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                return Count(await _inner.ReadAsync(buffer, offset, count, cancellationToken).ConfigureAwait(false));
            }

            private int Count(int n)
            {
                if (n > 0)
                {
                    _read += n;
                    _report(_read);
                }

                return n;
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => _inner.Length;

            public override long Position
            {
                get => _read;
                set => throw new NotSupportedException();
            }

            public override void Flush()
            {
            }

            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

            public override void SetLength(long value) => throw new NotSupportedException();

            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    _inner.Dispose();
                }

                base.Dispose(disposing);
            }
        }
    }
}
