// Stands in for the Android device: the program that runs TelleTix here. The main thread is the
// UI thread; typed lines are read on another thread and handed to the UI loop, and the screen is
// printed whenever what it shows changes.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Android.Appwidget;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Environment = System.Environment;

namespace TelleTix.DeviceStandIn
{
	public static class Program
	{
		const string Help = "lines: tap TEXT | type N TEXT | switch TEXT | slide N VALUE | hold TEXT | back | open URI | push JSON | tap notification N | tap widget N"
			+ " | pause | resume | offline | online | share TEXT | share-file PATH | scan TEXT | nfc-tag URI | nfc-card NUMBER MM/YY | widget | quit | (empty line) show the screen again";

		public static int Main(string[] args)
		{
			string data = null, api = null, push = null;
			for (var i = 0; i < args.Length; i++)
			{
				if (args[i] == "--api" && i + 1 < args.Length)
					api = args[++i];
				else if (args[i] == "--push" && i + 1 < args.Length)
					push = args[++i];
				else
					data = args[i];
			}
			if (data == null)
			{
				Console.Error.WriteLine("usage: TelleTix.Device DATA_FOLDER [--api http://127.0.0.1:PORT/] [--push JSON]");
				return 2;
			}

			Host host;
			try
			{
				// A push given starts the app's process for it, not the app.
				host = Host.Start(data, api, push == null ? null : PushData(push));
			}
			catch (Exception ex) when (ex is InvalidOperationException || ex is TimeoutException)
			{
				Console.Error.WriteLine(ex.Message);
				return 1;
			}
			var ui = new Handler(Looper.MainLooper);
			string shown = null;
			var started = 0;
			var paused = false;
			var widgets = 0;
			var configuring = 0;

			void Show(bool always)
			{
				var screen = (paused ? "(the app is in the background)" + Environment.NewLine : "")
					+ (Connectivity.NetworkAccess == NetworkAccess.None ? "(the device is offline)" + Environment.NewLine : "")
					+ string.Concat(Android.Media.Ringtone.Sounding.Select(r => $"(the phone sounds: {r}){Environment.NewLine}"))
					+ (host.Activity?.IsDestroyed != false ? "(the app has closed)" + Environment.NewLine : Screen.Read().ToString())
					+ (paused || host.Activity?.IsDestroyed != false ? Host.HomeScreen() : "");
				var posted = host.Notifications();
				if (posted.Length > 0)
					screen += "--- notifications ---" + Environment.NewLine
						+ string.Concat(posted.Select((n, i) => $"[{i + 1}] {n.Notification.Title}: {n.Notification.Text}{Environment.NewLine}"));
				if (!always && screen == shown)
					return;
				shown = screen;
				Console.WriteLine();
				Console.Write(screen);
				var intents = Android.App.Application.StartedIntents;
				for (; started < intents.Count; started++)
					Console.WriteLine($"(the app started: {intents[started].Action ?? intents[started].Component?.ClassName} {intents[started].DataString})");
				Console.WriteLine(Help);
			}

			void Watch()
			{
				if (host.Activity?.IsFinishing == true && !host.Activity.IsDestroyed)
				{
					// The activity finished itself (a widget's settings saved): the app has left for
					// the home screen, which keeps a new widget only where its settings were saved.
					if (configuring > 0 && host.Activity.ResultCode != Android.App.Result.Ok)
						AppWidgetManager.Remove(configuring);
					configuring = 0;
					host.Stop();
				}
				// An activity the app starts (the full-screen call of a call push) comes in front.
				if (host.LaunchStarted() != null)
					paused = false;
				Show(false);
				ui.PostDelayed(Watch, 500);
			}

			void Run(string line)
			{
				try
				{
					Do(line);
				}
				catch (Exception ex)
				{
					Console.WriteLine($"(\"{line}\" failed: {ex.Message})");
				}
			}

			void Do(string line)
			{
				var cmd = line.Trim();
				var arg = cmd.IndexOf(' ') is var sp && sp > 0 ? cmd.Substring(sp + 1).Trim() : "";
				var verb = sp > 0 ? cmd.Substring(0, sp) : cmd;
				var ok = true;
				switch (verb.ToLowerInvariant())
				{
					case "":
						Show(true);
						return;
					case "tap" when arg.StartsWith("widget ", StringComparison.OrdinalIgnoreCase):
						// A widget on the home screen opens the app.
						ok = int.TryParse(arg.Substring(7), out var widget) && host.TapWidget(widget);
						paused &= !ok;
						break;
					case "tap" when arg.StartsWith("notification ", StringComparison.OrdinalIgnoreCase):
						var posted = host.Notifications();
						ok = int.TryParse(arg.Substring(13), out var which) && which >= 1 && which <= posted.Length;
						if (ok)
						{
							host.Tap(posted[which - 1]);
							paused = false;
						}
						break;
					case "tap":
						ok = Screen.Read().Tap(arg);
						break;
					case "switch":
						ok = Screen.Read().Flip(arg);
						break;
					case "slide":
						var parts = arg.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
						ok = parts.Length == 2 && int.TryParse(parts[0], out var slider) && Screen.Read().Slide(slider, parts[1]);
						break;
					case "hold":
						ok = Screen.Read().Hold(arg);
						break;
					case "scan":
						ok = Screen.Read().Scan(arg);
						break;
					case "nfc-tag":
						// A tag whose NDEF message holds a link is held to the phone.
						host.Open(new Intent(NfcAdapter.ActionTechDiscovered).PutExtra(NfcAdapter.ExtraTag,
							new Tag(new[] { "android.nfc.tech.Ndef" }, new NdefMessage(NdefRecord.CreateUri(arg)))));
						paused = false;
						break;
					case "nfc-card":
						// A bank card is held to the phone: its number (spaces allowed), then its expiry.
						var expiry = arg.Split(' ').Last();
						var cardNumber = arg.Substring(0, arg.Length - expiry.Length).Replace(" ", "");
						ok = Regex.IsMatch(expiry, @"^\d\d/\d\d$") && Regex.IsMatch(cardNumber, @"^\d+$");
						if (ok)
						{
							host.Open(new Intent(NfcAdapter.ActionTechDiscovered).PutExtra(NfcAdapter.ExtraTag, Tag.BankCard(cardNumber, expiry)));
							paused = false;
						}
						break;
					case "type":
						var n = arg.IndexOf(' ') is var s2 && s2 > 0 ? arg.Substring(0, s2) : arg;
						ok = int.TryParse(n, out var number) && Screen.Read().Type(number, s2 > 0 ? arg.Substring(s2 + 1) : "");
						break;
					case "back":
						if (!Screen.Release() && !host.Back())
							Quit();
						break;
					case "open":
						host.Open(arg);
						paused = false;
						break;
					case "push":
						var data = PushData(arg);
						// The push service hands it over on a thread of its own.
						System.Threading.Tasks.Task.Run(() => host.Push(data));
						break;
					case "pause":
						if (ok = !paused)
							host.Pause();
						paused = true;
						break;
					case "resume":
						if (ok = paused)
							host.Resume();
						paused = false;
						break;
					case "offline":
						Connectivity.NetworkAccess = NetworkAccess.None;
						break;
					case "online":
						Connectivity.NetworkAccess = NetworkAccess.Internet;
						break;
					case "share":
						host.Open(new Intent(Intent.ActionSend) { Type = "text/plain" }.PutExtra(Intent.ExtraText, arg));
						paused = false;
						break;
					case "share-file":
						ok = File.Exists(arg);
						if (ok)
						{
							host.Open(new Intent(Intent.ActionSend).PutExtra(Intent.ExtraStream, Android.Net.Uri.Parse("file://" + Path.GetFullPath(arg))));
							paused = false;
						}
						break;
					case "widget":
						host.PlaceWidget(configuring = ++widgets);
						paused = false;
						break;
					case "quit":
						Quit();
						break;
					default:
						ok = false;
						break;
				}
				if (!ok)
					Console.WriteLine($"(nothing to do for \"{cmd}\"; {Help})");
			}

			var quit = false;
			void Quit()
			{
				if (quit)
					return;
				quit = true;
				host.Stop();
				Looper.MainLooper.Quit();
			}

			new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					// The next line waits until the app has had a moment with this one.
					var l = line;
					using (var done = new ManualResetEventSlim())
					{
						ui.Post(() => { Run(l); done.Set(); });
						done.Wait();
					}
					Thread.Sleep(700);
				}
				ui.Post(Quit);
			}) { IsBackground = true }.Start();

			Watch();
			Looper.Loop();
			return 0;
		}

		/// <summary>The data of a push message; an object or number in it travels as its JSON text.</summary>
		static System.Collections.Generic.Dictionary<string, string> PushData(string json) => JObject.Parse(json).Properties().ToDictionary(p => p.Name,
			p => p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Newtonsoft.Json.Formatting.None));
	}
}
