/*
 * Implements IFilePicker with the Xamarin.Essentials picker. Each picked result is wrapped in a
 * FileData whose stream is opened lazily through the result's OpenReadAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace App.Core.FilePicker
{
    public class EssentialsFilePicker : IFilePicker
    {
        public async Task<FileData> PickFile()
        {
            try
            {
                // A cancelled pick returns null, and reading FullPath on it throws. That
                // exception, like any picker error, is caught and turned into null.
                var result = await Xamarin.Essentials.FilePicker.PickAsync(new PickOptions());
                return new FileData
                (
                    filePath: result.FullPath,
                    fileName: result.FileName,
                    streamGetter: () => result.OpenReadAsync()
                );
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task<List<FileData>> PickFiles()
        {
            try
            {
                var result = await Xamarin.Essentials.FilePicker.PickMultipleAsync(new PickOptions());
                // For multiple files, a null result passes through the ?. operator as null rather
                // than as an empty list.
                return result?.Select(file => new FileData
                (
                    filePath: file.FullPath,
                    fileName: file.FileName,
                    streamGetter: file.OpenReadAsync
                )).ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
