/*
 * Shows a check-in location reply as a file message with a map attachment placed first, a tap
 * command that opens the device maps app, and text with trailing map and file links stripped. The
 * coordinates come from the query string of the message Subject. A static list of link prefixes,
 * built once per type, decides which trailing lines RemoveLinks drops.
 */
using IO.Swagger.Model;
using System;
using System.Linq;
using App.Core.DevicePlatform;
using App.Utils;
using App.Utils.Extensions;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Extensions;

namespace TelleTix.ViewModels.Messages
{
	public class CheckinLocationMessage : FilesChatMessage
	{
		private static readonly List<string> ExcludedLinks;

		static CheckinLocationMessage()
		{
			ExcludedLinks = new List<string>();

			var protocols = new[]
			{
				"https://",
				"http://"
			};

			var hosts = new[]
			{
				"maps.google.com",
				"files.example",
				"files-alt.example"
			};

			foreach (var protocol in protocols)
			{
				foreach (var host in hosts)
					ExcludedLinks.Add(protocol + host);
			}
		}

		public double Lat { get; set; }

		public double Long { get; set; }

		public ICommand Tap { get; set; }

		public CheckinLocationMessage(TalvoTorWebModelsMessagesMessage m, Chat vm, QuaritroUserModel user, double fs)
			: base(m, vm, user, fs)
		{
			if (m.IsCheckinLocationRequestReject())
				ImagePath = "assets/all/checkin/checkin_reject.png";

			// The links are dropped because the coordinates are shown through the attachment and
			// the tap command instead.
			Text = RemoveLinks(m.HtmlUnsafeText);

			var uri = new UriBuilder(m.Subject);
			var v = uri.Query.ParseQueryString();

			// A missing or unparsable value falls back to 0, so a bad Subject places the pin at
			// 0,0 rather than failing.
			var lat = StringParser.ParseDouble(v["lat"], 0);

			var @long = StringParser.ParseDouble(v["long"], 0);

			Lat = lat;

			Long = @long;

			Tap = new Command(async () =>
			{
				await Resolver.Resolve<IDevicePlatform>().OpenMaps(Lat, Long, new MapLaunchOptions
				{
					NavigationMode = NavigationMode.None,
					Name = ""
				}).ConfigureAwait(false);
			});

			var loca = new LocationAttachement(lat, @long);

			// Index 0 puts the location before any file attachments from the base class.
			Attachements.Insert(0, loca);
		}

		private string RemoveLinks(string text)
		{
			try
			{
				var lines = text.Split('\n');

				var result = new System.Text.StringBuilder(text.Length);

				for (var i = 0; i < lines.Length; ++i)
				{
					var line = lines[i];

					if (i >= lines.Length - 2 && LineHasLink(line))
						continue;

					result.AppendLine(line);
				}

				// Trim removes the newline that AppendLine adds after the last kept line.
				return result.ToString().Trim();
			}
			catch (Exception e)
			{
				Logger.Exception(this, e);
			}

			// Reached only after an exception, such as null text failing in Split, and then the
			// text is returned unchanged.
			return text;
		}

		private static bool LineHasLink(string line)
		{
			return ExcludedLinks.Any(link => line.Contains(link));
		}
	}
}
