/*
 * Contact record that keeps each phone number both as given and in cleaned form, at matching
 * positions in two parallel lists, so lookups can compare cleaned numbers.
 */
namespace App.Core.Contacts
{
	using System.Collections.Generic;
	using App.Utils.Extensions;
	using Xamarin.Forms;

	public class Contact
	{
		public string Id { get; set; }

		public string Name { get; set; }

		public ImageSource PhotoUriThumbnail { get; set; }

		private List<string> _numbers = new List<string>();
		private List<string> _cleanednumbers = new List<string>();

		public IReadOnlyList<string> CleanedNumbers => _cleanednumbers;

		public IReadOnlyList<string> Numbers => _numbers;

		public void AddPhone(string phone)
		{
			_numbers.Add(phone);
			_cleanednumbers.Add(phone.CleanPhoneNumber());
		}

		/// <summary>
		/// The argument is compared as given with the cleaned numbers, so a raw number matches only
		/// if it already equals its cleaned form.
		/// </summary>
		public bool Match(string phone)
		{
			var p = this.CleanedNumbers;
			if (p == null)
			{
				return false;
			}

			return p.Contains(phone);
		}

		public void AddPhones(List<string> phones)
		{
			if (phones == null)
			{
				return;
			}

			foreach (var phone in phones)
			{
				AddPhone(phone);
			}
		}

		public List<string> Emails { get; set; }
	}
}
