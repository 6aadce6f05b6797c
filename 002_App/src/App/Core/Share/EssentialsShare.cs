using System.Threading.Tasks;
using Xamarin.Essentials;

namespace App.Core.Share
{
    /// <summary>
    /// Hands text and files to the platform's share sheet through Xamarin.Essentials.
    /// </summary>
    public class EssentialsShare : IShare
    {
        public async Task<bool> Share(ShareMessage message)
        {
            await Xamarin.Essentials.Share.RequestAsync(new ShareTextRequest { Text = message.Text }).ConfigureAwait(false);
            return true;
        }

        public async Task<bool> ShareFile(string path)
        {
            await Xamarin.Essentials.Share.RequestAsync(new ShareFileRequest { File = new ShareFile(path) }).ConfigureAwait(false);
            return true;
        }
    }
}
