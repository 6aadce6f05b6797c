using System;
using System.IO;

namespace TelleTix.Core.Caching
{
    /// <summary>
    /// Opens the app's SQLite files, one per name, in the app's private data folder.
    /// </summary>
    public class SqliteDbFactory
    {
        private readonly string _folder;

        public SqliteDbFactory() : this(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData))
        {
        }

        public SqliteDbFactory(string folder)
        {
            _folder = folder;
        }

        /// <summary>
        /// The folder the files are in.
        /// </summary>
        public string Folder => _folder;

        /// <summary>
        /// With a key the file is encrypted with it.
        /// </summary>
        public SqLiteDb GetDb(string name, string key)
        {
            Directory.CreateDirectory(_folder);
            return new SqLiteDb(Path.Combine(_folder, name + ".db"), key);
        }
    }
}
