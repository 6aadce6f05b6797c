using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Controls.Models.FormFields;
using App.Core.Caching;
using TelleTix.Core.Caching;
using TelleTix.Core.Location;
using TelleTix.Pages;

namespace TelleTix.ViewModels.Settings.Parts
{
    /// <summary>
    /// How much room the app's caches (the data kept for offline use, one database per account
    /// and the common ones) take, and clearing them; the data loads again from the server.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Storage : FormViewModelBase
    {
        private static readonly string[] Units =
        {
            SR.FileSize_B, SR.FileSize_KB, SR.FileSize_MB, SR.FileSize_GB, SR.FileSize_TB
        };

        private readonly SqliteCacheManager _cache;
        private readonly string _folder;
        private readonly TextDisplayField _size;

        public Storage(SqliteCacheManager cache, SqliteDbFactory dbf)
        {
            _cache = cache;
            _folder = dbf.Folder;
            Title = SR.Settings_Storage_Title;
            SubmitButtonText = SR.Notifications_List_Clear;

            _size = new TextDisplayField { Label = SR.Files_File_Size };
            AddField(_size);
        }

        private string[] CacheFiles()
        {
            // The check-in queue holds events still to upload, not cached data.
            return Directory.Exists(_folder)
                ? Directory.GetFiles(_folder, "*.db").Where(x => Path.GetFileNameWithoutExtension(x) != SqLiteLocationStorage.DbName).ToArray()
                : new string[0];
        }

        private void ShowSize()
        {
            double size = CacheFiles().SelectMany(x => new[] { x, x + "-wal", x + "-shm" }).Where(File.Exists).Sum(x => new FileInfo(x).Length);
            var unit = 0;
            while (size >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }

            _size.Value = $"{size:0.#} {Units[unit]}";
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            ShowSize();
            return Task.CompletedTask;
        }

        protected override Task SubmitAction()
        {
            foreach (var file in CacheFiles())
            {
                _cache.Clear(file);
            }

            ShowSize();
            Dialogs.Toast(SR.Settings_Storage_CacheSize_Cleared, 2000);
            EnableForm();
            return Task.CompletedTask;
        }
    }
}
