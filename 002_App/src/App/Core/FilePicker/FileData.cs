/*
 * Describes a picked file by name and path and leaves opening its content to a supplied delegate,
 * so nothing is read until GetStream is called.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace App.Core.FilePicker
{
    public class FileData
    {
        private readonly Func<Task<Stream>> _streamGetter;
        
        public bool IsImage { get; set; }

        public string FileName { get; }
        
        public string FilePath { get; }

        public bool CanPreview()
        {
            // Preview is allowed when the flag was set explicitly or when the file name maps to an
            // image MIME type.
            return IsImage || MimeTypes.MimeTypeMap.IsImage(FileName);
        }

        public FileData(string filePath, string fileName, Func<Task<Stream>> streamGetter)
        {
            FilePath = filePath;
            FileName = fileName;
            _streamGetter = streamGetter;
        }

        /// <summary>
        /// Throwable!
        /// </summary>
        public Task<Stream> GetStream()
        {
            return _streamGetter();
        }
    }
}
