// Stands in for the Android device: the program that runs TelleTix here. The main thread is the
// UI thread; typed lines are read on another thread and handed to the UI loop, and the screen is
// printed whenever what it shows changes.
using System;
using System.Threading;
using Android.OS;

namespace TelleTix.DeviceStandIn
{
	public static class Program
	{
		const string Help = "lines: tap TEXT | type N TEXT | back | open URI | quit | (empty line) show the screen again";

		public static int Main(string[] args)
		{
			string data = null, api = null;
			for (var i = 0; i < args.Length; i++)
			{
				if (args[i] == "--api" && i + 1 < args.Length)
					api = args[++i];
				else
					data = args[i];
			}
			if (data == null)
			{
				Console.Error.WriteLine("usage: TelleTix.Device DATA_FOLDER [--api http://127.0.0.1:PORT/]");
				return 2;
			}

			Host host;
			try
			{
				host = Host.Start(data, api);
			}
			catch (Exception ex) when (ex is InvalidOperationException || ex is TimeoutException)
			{
				Console.Error.WriteLine(ex.Message);
				return 1;
			}
			var ui = new Handler(Looper.MainLooper);
			string shown = null;
			var started = 0;

			void Show(bool always)
			{
				var screen = Screen.Read().ToString();
				if (!always && screen == shown)
					return;
				shown = screen;
				Console.WriteLine();
				Console.Write(screen);
				var intents = Android.App.Application.StartedIntents;
				for (; started < intents.Count; started++)
					Console.WriteLine($"(the app started: {intents[started].Action} {intents[started].DataString})");
				Console.WriteLine(Help);
			}

			void Watch()
			{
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
					case "tap":
						ok = Screen.Read().Tap(arg);
						break;
					case "type":
						var n = arg.IndexOf(' ') is var s2 && s2 > 0 ? arg.Substring(0, s2) : arg;
						ok = int.TryParse(n, out var number) && Screen.Read().Type(number, s2 > 0 ? arg.Substring(s2 + 1) : "");
						break;
					case "back":
						if (!host.Back())
							Quit();
						break;
					case "open":
						host.Open(arg);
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
	}
}
