/*
 * Uploads a document's bytes, file name and type to the passport API. The transport model is built
 * only when ExecuteImpl runs, so property changes made after construction are included in the
 * upload.
 */
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Api;
using IO.Swagger.Model;

using TalvoTor.Api.Core.FormalPassport;

namespace TalvoTor.Api.Requests.Passport
{
	public class UploadDocumentRequest : ApiRequestContext<IPassportApi>
	{
		public byte[] Data { get; set; }
		public UploadDocumentType Type { get; set; }
		public string FileName { get; set; }

		public UploadDocumentRequest (byte[] data, string fileName, UploadDocumentType type)
		{
			Data = data;
			FileName = fileName;
			Type = type;
		}

		#region implemented abstract members of ApiRequestContext

		public override Task ExecuteImpl (IPassportApi api)
		{
			var model = new TalvoTorWebModelsPassportUploadDocumentModel ();
			model.Data = Data;
			model.FileName = FileName;
			// An enum cast maps by underlying numeric value, not by name, so UploadDocumentType
			// and TypeEnum must keep matching numbers. A value with no TypeEnum member is passed
			// on as that bare number.
			model.Type = (TalvoTorWebModelsPassportUploadDocumentModel.TypeEnum)Type;

			return api.PassportUploadDocumentAsync (model);
		}
		#endregion
	}
}
