using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.Models.Telepay
{
	/// <summary>
	/// The payment templates with the providers and categories they name. Groups holds the
	/// categories the templates fall in: the template's own when it is known, else its provider's
	/// first.
	/// </summary>
	public class TemplatesModel : Model
	{
		private readonly QuaritroUserModel _user;

		public TemplatesModel(QuaritroUserModel user)
		{
			_user = user;
		}

		public SourceList<TalvoTorWebModelsTelepayPaymentTemplate> Templates { get; } = new SourceList<TalvoTorWebModelsTelepayPaymentTemplate>();

		public SourceList<TalvoTorWebModelsTelepayCategory> Groups { get; } = new SourceList<TalvoTorWebModelsTelepayCategory>();

		public List<ShortContractor> Contractors { get; private set; } = new List<ShortContractor>();

		public List<TalvoTorWebModelsTelepayCategory> Categories { get; private set; } = new List<TalvoTorWebModelsTelepayCategory>();

		public override async Task Load(ApiRequestMode mode)
		{
			await Task.WhenAll(
				_user.Templates.Load(mode),
				_user.Telepay.Categories.Load(mode),
				_user.Telepay.ShortContractors.Load(mode)).ConfigureAwait(false);

			// Providers and categories first: the template rows look them up as they are built.
			Contractors = _user.Telepay.ShortContractors.Items;
			Categories = _user.Telepay.Categories.Items;

			var templates = _user.Templates.Items;
			var groups = templates
				.Select(t =>
				{
					var c = Contractors.FirstOrDefault(x => x.Id == t.Contractor);
					var id = t.Category > 0 && Categories.Any(x => x.Id == t.Category) ? t.Category : c?.Categories?.FirstOrDefault() ?? 0;
					return Categories.FirstOrDefault(x => x.Id == id);
				})
				.Where(x => x != null)
				.Distinct()
				.ToList();

			Templates.Update(templates);
			Groups.Update(groups);
		}
	}
}
