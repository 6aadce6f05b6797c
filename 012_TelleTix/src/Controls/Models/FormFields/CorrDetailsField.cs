/*
 * Fills a confirmation-form part with the counterparty's icon, display nick, WMID and a coloured
 * hint. Fill is the entry point: it sets the four bindable properties, which the matching view
 * binds by name. The helpers check two things. The first is whether the counterparty's WMID
 * appears in the model's correspondent list. The second is whether that WMID equals the signed-in
 * user's name, which marks a transfer to oneself.
 */
namespace TelleTix.Controls.Models.FormFields
{
	using System.Linq;

	using FFImageLoading.Extensions;

	using IO.Swagger.Model;

	using TelleTix.Controls.Views.FormFields;
	using TelleTix.Core.Attributes;
	using TelleTix.Extensions;
	using static TelleTix.GuiHelper;
	using TelleTix.Models;

	using Xamarin.Forms;

	[InputViewTypeAttribite(typeof(CorrDetailsFieldView))]
	public class CorrDetailsField : FormPart
	{
		protected ImageSource source;
		protected string nick;
		private string wmid;
		private FormattedString hint;

		public void Fill(global::App.Core.Model.AppModel am, CorrDetailsConfirmModel m)
		{
			this.Wmid = m.User.Wmid;

			this.Source = m.User.GetIcon();

			// The result is null when the user is not in the correspondent list, and that null is
			// what selects the "not in list" hint.
			var corr = m.Correspondents.FirstOrDefault(x => x.Wmid == m.User.Wmid);
			// A transfer counts as made to oneself when the current user name matches the
			// counterparty WMID exactly.
			var isSelfTrans = am.CurrentUser.UserName == m.User.Wmid;
			this.Nick = GetCorrNick(corr, isSelfTrans, m);
			this.Hint = GetHint(corr, isSelfTrans, m);
		}

		private static FormattedString GetHint(TalvoTorWebModelsCorrespondentsCorrespondent corr, bool isSelfTrans, CorrDetailsConfirmModel model)
		{
			// DateTime.MinValue is taken to mean "no date", so the passport register date string
			// is used instead. Otherwise the user's date is formatted as a short date.
			var regDate = model.User.RegistrationDate == System.DateTime.MinValue
									  ? model.PassportData.RegisterDate
									  : model.User.RegistrationDate.ToShortDateString();

			// When the date string is null or empty, regs stays null and no registration span is
			// added below.
			var regs = !string.IsNullOrEmpty(regDate) ? Resx.SR.Transaction_Create_Registered + " " + regDate : null;

			// A transfer to oneself gets no hint at all, even when a registration date is known.
			if (isSelfTrans)
			{
				return null;
			}

			var fs = new FormattedString();

			var inC = corr != null;

			// The first span is green-style (positive colour) when the user is a correspondent and
			// red-style (negative colour) when not. The text falls back to empty when the resource
			// is missing.
			fs.Spans.Add(new Span
			{
				Text = (inC ? Resx.SR.Transaction_Create_InCorrList : Resx.SR.Transaction_Create_NotInCorrList) ?? string.Empty,
				ForegroundColor = inC ? Colors.PositiveAmountColor : Colors.NegativeAmountColor
			});

			if (!string.IsNullOrEmpty(regs))
			{
				fs.Spans.Add(new Span
				{
					Text = $", {regs}",
					TextColor = Colors.FormLabelFontColor
				});
			}

			return fs;
		}

		private static string GetCorrNick(TalvoTorWebModelsCorrespondentsCorrespondent corr, bool isSelfTrans, CorrDetailsConfirmModel model)
		{
			// The fallback order is: the localized "You" for a transfer to oneself, then the
			// correspondent's stored nick, then the user's own nick. A correspondent with a null
			// Nick also falls through to GetNick.
			var nick = isSelfTrans
				? Resx.SR.Transaction_Create_You ?? string.Empty
				: corr?.Nick ?? model.User.GetNick();

			return nick;
		}

		public ImageSource Source
		{
			get => this.source;
			set => this.SetProperty(ref this.source, value);
		}

		public string Nick
		{
			get => this.nick;
			set => this.SetProperty(ref this.nick, value);
		}

		public string Wmid
		{
			get => this.wmid;
			set => this.SetProperty(ref this.wmid, value);
		}

		public FormattedString Hint
		{
			get => this.hint;
			set => this.SetProperty(ref this.hint, value);
		}
	}

}
