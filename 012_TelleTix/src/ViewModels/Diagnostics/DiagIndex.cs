/*
 * Builds a diagnostics menu and a serializer timing page. DiagIndex registers tiles that open the
 * other diagnostic view models. Tests loads contractor and purse lists from the user model and
 * wraps the two contractor lists in DataSets. These DataSets pre-serialize their data and expose
 * named actions, which LoadData gathers, together with two extra cases, into _suits. The Go
 * buttons then run every action 1 or 10 times and write the elapsed milliseconds into a label.
 * Other buttons clear caches or throw a test exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Api.Core;
using App.Core.DevicePlatform;
using App.Core.Settings;
using App.Utils.Diagnostics;
using App.Utils.Serialization;
using FFImageLoading;
using FFImageLoading.Cache;
using MessagePack;
using Newtonsoft.Json;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Caching;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.ViewModels.Pay;
using TalvoTor.Api.Core.Telepay;
using Xamarin.Forms;
using Exception = System.Exception;


namespace TelleTix.ViewModels.Diagnostics
{
	[RegisterViewAttribite(typeof(Views.TelleTixTilePage))]
	public class DiagIndex : DiagIndexBase
	{
		public DiagIndex(ICommonClientSettings sett) : base(sett)
		{
			Title = Resx.SR.Root_Diagnostics_Title;
			AddItem<Settings>(nameof(Settings), nameof(Diagnostics), ImageHelper.Actions.Diag.Settings);
			AddItem<Logs>(nameof(Logs), nameof(Diagnostics), ImageHelper.Actions.Diag.Logs);
			AddItem<SubmitReport>("Report", nameof(Diagnostics), ImageHelper.Actions.Diag.Report);
			AddItem<Memory>(nameof(Memory), nameof(Diagnostics), ImageHelper.Actions.Diag.Memory);

			AddItem<Dialogs>(nameof(Dialogs), "UI", ImageHelper.Actions.Diag.Dialogs);

			AddItem<Tests>("Serializers", nameof(Tests), ImageHelper.Actions.Diag.Serializers);
		}


	}

	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Tests : FormViewModelBase
	{
		/// <summary>
		/// Each source supplies named actions; the page only times them.
		/// </summary>
		public interface ISuiteSource
		{
			(string Name, Action Act)[] GetSuits();
		}

		/// <summary>
		/// The constructor serializes once, so the deserialize cases have prepared JSON,
		/// MessagePack and LZ4 input. Both option sets share the resolver taken from the IoC
		/// container.
		/// </summary>
		public class DataSet<T> : ISuiteSource
        {
            private MessagePackSerializerOptions _options;
			private MessagePackSerializerOptions _lz4options;

			public DataSet(List<T> src)
			{
				var resolver = Core.Ioc.Resolver.Resolve<IFormatterResolver>();
				_lz4options = MessagePackSerializerOptions.Standard.WithCompression(MessagePackCompression.Lz4BlockArray).WithResolver(resolver);
				_options = MessagePackSerializerOptions.Standard.WithResolver(resolver);
				Source = src;
				Json = JsonConvert.SerializeObject(src);
				MessagePack = MessagePackSerializer.Serialize(src, _options);
				Lz4 = MessagePackSerializer.Serialize(src, _lz4options);
			}

			public List<T> Source { get; set; }

			public string Json { get; set; }

			public byte[] MessagePack { get; set; }

			public byte[] Lz4 { get; set; }

			public (string Name, Action Act)[] GetSuits()
			{
				// Six cases per type. Each name includes typeof(T).Name, so the Contractor and
				// ShortContractor sets produce distinct keys in _suits.
				return new (string, Action)[]
				{
					($"Newtonsoft serialize {typeof(T).Name}", () => JsonConvert.SerializeObject(Source)),
					($"Newtonsoft deserialize {typeof(T).Name}", () => JsonConvert.DeserializeObject<List<T>>(Json)),

					($"MessagePack serialize {typeof(T).Name}", () => MessagePackSerializer.Serialize(Source, _options)),
					($"MessagePack deserialize {typeof(T).Name}", () => MessagePackSerializer.Deserialize<List<T>>(MessagePack, _options)),

					($"LZ4 serialize {typeof(T).Name}", () => MessagePackSerializer.Serialize(Source, _lz4options)),
					($"LZ4 deserialize {typeof(T).Name}", () => MessagePackSerializer.Deserialize<List<T>>(Lz4, _lz4options)),
				};
			}
		}

		/// <summary>
		/// Extracts the MethodInfo from a lambda such as () =&gt; Foo(). A body wrapped in a unary
		/// node such as a conversion is unwrapped first; any other body that is not a method call
		/// throws InvalidCastException.
		/// </summary>
		public static class Reflect
        {
			public static System.Reflection.MethodInfo Method(System.Linq.Expressions.Expression<Action> x)
			{
				var expression = MethodCallExpression(x);
				return expression.Method;
			}

			public static System.Linq.Expressions.MethodCallExpression MethodCallExpression(System.Linq.Expressions.LambdaExpression x)
			{
				if (x == null)
					throw new ArgumentNullException(nameof(x));
				var body = x.Body;
				var unaryExpression = body as System.Linq.Expressions.UnaryExpression;
				if (unaryExpression != null)
					body = unaryExpression.Operand;
				return (System.Linq.Expressions.MethodCallExpression)body;
			}
		}


		private readonly List<ISuiteSource> _sources = new List<ISuiteSource>();
		/// <summary>
		/// Keys are shown as report lines. Dictionary.Add throws on a duplicate key, so every suite
		/// name must be unique.
		/// </summary>
		private readonly Dictionary<string, Action> _suits = new Dictionary<string, Action>();
		private readonly SubmitButton _btn, _btn2, _btn0;

		private readonly LabelField _result;

        private readonly QuaritroUserModel _user;
        private readonly SqliteDbFactory _dbFactory;
        private readonly IByteSerializer _serializer;

        public Tests(QuaritroUserModel user, SqliteDbFactory s, IPlatformCache platform, IByteSerializer serializer)
        {
            _user = user;
            _dbFactory = s;
            _serializer = serializer;
			Title = "Tests";
			_btn0 = new SubmitButton()
            {
                Text = "Clear all caches",
                Command = new Command(async () =>
                {
                    // Clears the platform cache directory, resets UpdateTimes and invalidates
                    // every image cache level before showing the toast.
                    await platform.ClearCacheDir().ConfigureAwait(true);
                    UpdateTimes.SetTime(-1);
                    await ImageService.Instance.InvalidateCacheAsync(CacheType.All);
                    Dialogs.Toast("cache cleared", 2000);
                })
            };
			_btn = new SubmitButton()
			{
				Text = "Go",
				Command = new Command(() => DoTest(1))
			};
			_btn2 = new SubmitButton()
            {
                Text = "Go 10",
                Command = new Command(() => DoTest(10))
			};
			AddField(_btn0);
			AddField(_btn);
			AddField(_btn2);
			// Throws deliberately from the command handler, with no catch.
			AddField(new SubmitButton()
			{
				Text = $"Crash",
				Command = new Command(() => { throw new Exception("Test crash"); })
			});

			_result = new LabelField();
			AddField(_result);
			SubmitButtonText = "Submit";
		}



		private static void RunCase(int count, Action a)
		{
			for (var i = 0; i < count; i++)
			{
				a();
			}
		}

		private void RunSuite(int count, System.Text.StringBuilder sb)
		{
			foreach (var suit in _suits)
			{
				// One timestamp covers all runs of a case, so "Go 10" reports the total for 10
				// runs, not an average.
				var start = Timestamp.Get();
				RunCase(count, suit.Value);
				sb.AppendFormat("{0} elapsed {1}ms\n", suit.Key, Timestamp.ElapsedMilliseconds(start));
			}
		}



		private void DoTest(int count)
		{
			var sb = new System.Text.StringBuilder();
			RunSuite(count, sb);

			var res = sb.ToString();

			_result.Label = res;
		}


		protected override async Task LoadData(ApiRequestMode mode)
		{
			DisableForm();
            // Every list is loaded before the ToList snapshots, and those snapshots are what the
            // suites use later.
            await _user.Telepay.EnabledShortContractors.Load().ConfigureAwait(false);
            await _user.Telepay.Contractors.Load().ConfigureAwait(false);
			await _user.Purses.WmPurses.Load().ConfigureAwait(false);
			var contractors = _user.Telepay.Contractors.ToList();
            var payList = _user.Telepay.EnabledShortContractors.ToList();
			var list = _user.Purses.WmPurses.ToList();

			_sources.Add(new DataSet<Contractor>(contractors));
			_sources.Add(new DataSet<ShortContractor>(payList));

			foreach (var pair in _sources.SelectMany(x => x.GetSuits()))
			{
				_suits.Add(pair.Name, pair.Act);
			}
			// The name carries the item count, e.g. "35 telepay list items" for 35 contractors.
			// The case times wrapping each one in AvatarPayListItem.
			_suits.Add($"{payList.Count} telepay list items", () =>
			{
				payList.Select(x => new AvatarPayListItem(x)).ToList();
			});

			// Times the reflection lookup of the generic MessagingCenter.Send, closed over the
			// Android ListViewAdapter type, which is found by name in the Forms platform assembly.
			_suits.Add("GetGenericMethod", () =>
			{
				var adapterType = typeof(Xamarin.Forms.Platform.Android.FormsApplicationActivity).Assembly
					.GetType("Xamarin.Forms.Platform.Android.ListViewAdapter");
				TinyIoC.TypeExtensions.GetGenericMethod(typeof(MessagingCenter), BindingFlags.Static | BindingFlags.Public, "Send"
					, new[] { adapterType }, new[] { adapterType, typeof(string) });
			});

			EnableForm();
		}




		/// <summary>
		/// Nothing to submit: all work on this page runs through the buttons.
		/// </summary>
		protected override Task SubmitAction()
		{
			return Task.CompletedTask;
		}
	}
}
