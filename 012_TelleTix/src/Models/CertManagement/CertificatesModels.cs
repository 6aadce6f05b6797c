/*
 * Two models fill observable lists for certificate screens: one with the certificates
 * CertificateStorage reports as installed, the other with candidate certificate files found on
 * disk for import. Each Load does its work synchronously and returns an already completed task.
 */
using System.IO;
using TelleTix.Core.Login;
using TelleTix.Extensions;
using App.Core.Exceptions;
using System.Linq;
using Api.Core;
using System.Threading.Tasks;
using DynamicData;
using System.Security.Cryptography.X509Certificates;

namespace TelleTix.Models.CertManagement
{
    public class ListModel : Model
    {
        public SourceList<X509Certificate2> Certificates { get; } = new SourceList<X509Certificate2>();

        public override Task Load(ApiRequestMode mode)
        {
            this.Certificates.Update(CertificateStorage.GetInstalledCertificates());

            return Task.CompletedTask;
        }
    }
}

namespace TelleTix.Models.CertManagement.Import
{
    public class ListModel : Model
    {
        public SourceList<FileInfo> Files { get; } = new SourceList<FileInfo>();

        public override Task Load(ApiRequestMode mode)
        {
            // EndsWith is case-sensitive here, so a file whose extension is written in upper case,
            // such as .PFX, is not listed.
            var extensions = new string[] { ".pfx", ".p12", ".cert" };

            var root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            var inbox = Path.Combine(root, "Inbox");

            var dirs = new string[] { root, inbox };
            // Only the top level of Documents and its Inbox subfolder is scanned, and a folder
            // that does not exist is skipped instead of throwing.
            var files = dirs
                .Where(Directory.Exists)
                .SelectMany(Directory.GetFiles)
                .Where(s => extensions.Any(s.EndsWith))
                .Select(file => new FileInfo(file))
                .ToList();

            this.Files.Update(files);

            return Task.CompletedTask;
        }
    }
}
