// Stands in for the files routes the jobs of the files screens add: the files session the app asks
// the API for (and the files service checks), files sent to a contact, and the files service's
// upload (a multipart form with the session cookie, answered in its JSON) that adds the file to the
// folder named by parent_id (the personal root when empty; "uploads", not listed, for files
// uploaded to be sent).
using System;
using IO.Swagger.Model;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		static partial void Files()
		{
			// The files session is the signed-in session itself.
			Get("/wmFiles/sessionId", c => c.Session.Token);
			Post("/wmFiles/sendFiles/{wmid}", c => { c.Body<TalvoTorWebModelsWmFilesSendFilesModel>().Ids.ForEach(id => SendFile(c, id, c["wmid"])); return null; });
			// The session check of the files service
			Get("/account.json", c => c.User.Wmid);
			Post("/fast_upload", c =>
			{
				var file = c.Multipart?.Files["file"] ?? throw new Refusal(400, "No file");
				var parent = c["parent_id"];
				var f = new TalvoTorWebModelsWmFilesFolderContentModel
				{
					Id = c.Store.NextId().ToString("x8"), Name = file.FileName, Size = (int)file.Length, ContentType = "application/octet-stream",
					Description = c.Multipart["file[description]"], ParentId = parent == null ? "uploads" : parent == "" ? "root" : parent,
					UserId = c.User.Wmid, Created = DateTime.UtcNow,
				};
				c.User.Files.Add(f);
				return Results.Text(new JObject
				{
					["object"] = new JObject
					{
						["id"] = f.Id, ["name"] = f.Name, ["size"] = f.Size, ["content_type"] = f.ContentType, ["description"] = f.Description,
						["parent_id"] = f.ParentId, ["user_id"] = f.UserId, ["created_at"] = f.Created, ["is_dir"] = false,
					},
				}.ToString(), "application/json");
			});
		}
	}
}
