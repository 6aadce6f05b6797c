/*
 * Base for payment codes starting with ST0001; Handle passes only those codes on to HandleImpl.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.QrCode
{
	public abstract class ST0001QrCodeHandler : BarCodeHandler
	{
		private const string Prefix = "ST0001";

		public abstract Task<bool> HandleImpl(string text);

		protected static Dictionary<string, string> ParseQueryString(string query)
		{
			// Index 7, which follows the prefix and one more character, holds the pair separator,
			// and the pairs start at index 8, so ST00012|PayeeINN=1|Sum=5 splits on '|'. Keys
			// ignore case, pairs without '=' are skipped and a repeated key keeps its last value.
			var separator = query[Prefix.Length + 1];
			query = query.Substring(Prefix.Length + 2);
			var pairs = query.Split(separator);
			if (pairs.Length == 0)
			{
				return new Dictionary<string, string>();
			}

			var dic = new Dictionary<string, string>(pairs.Length, StringComparer.OrdinalIgnoreCase);
			foreach (var pair in pairs)
			{
				var kv = pair.Split('=');
				if (kv.Length < 2)
				{
					continue;
				}

				dic[kv[0]] = kv[1];
			}

			return dic;
		}

		public override Task<bool> Handle(string text)
		{
			if (!text.StartsWith(Prefix))
			{
				return Task.FromResult(false);
			}

			return HandleImpl(text);
		}
	}
}
