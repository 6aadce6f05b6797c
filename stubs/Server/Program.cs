// Stands in for the TelleTix back end: a Kestrel program on 127.0.0.1 that answers the paths and
// methods the app's API classes call. Bodies go both ways in the app's wire format (MessagePack
// with LZ4, through the resolvers the app registers); the state lives in memory (Store), seeded
// from seed.json. Unknown paths answer 404 with a message naming them, and are logged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MsgPackApiSerializer = App.Core.Serialization.MsgPackApiSerializer;
using ListResolver = App.Core.Serialization.ListResolver;
using MessagePack;
using MessagePack.Resolvers;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace TelleTix.ServerStandIn
{
	public static class Program
	{
		/// <summary>
		/// The resolvers in the order the app registers them (012 App_Start/UnityConfig.cs).
		/// </summary>
		public static readonly IFormatterResolver Resolver = CompositeResolver.Create(
			TalvoTor.Api.Resolvers.GeneratedResolver.Instance,
			global::App.Core.Resolvers.GeneratedResolver.Instance,
			NativeDateTimeResolver.Instance,
			ListResolver.Instance,
			BuiltinResolver.Instance,
			PrimitiveObjectResolver.Instance);

		static readonly MessagePackSerializerOptions Options = MessagePackSerializerOptions.Standard
			.WithCompression(MessagePackCompression.Lz4BlockArray).WithResolver(Resolver);

		static readonly string MimeType = new MsgPackApiSerializer(Resolver).MimeType;

		public static void Main(string[] args)
		{
			Start(args).WaitForShutdownAsync().GetAwaiter().GetResult();
		}

		/// <summary>
		/// Starts the server: `--port N` binds http://127.0.0.1:N (5080 when neither it nor
		/// `--urls` is given), `--seed FILE` reads another data file.
		/// </summary>
		public static WebApplication Start(params string[] args)
		{
			string port = null, seed = Path.Combine(AppContext.BaseDirectory, "seed.json");
			var rest = new List<string>();
			for (var i = 0; i < args.Length; i++)
			{
				if (args[i] == "--port" && i + 1 < args.Length)
					port = args[++i];
				else if (args[i] == "--seed" && i + 1 < args.Length)
					seed = args[++i];
				else
					rest.Add(args[i]);
			}
			var builder = WebApplication.CreateBuilder(rest.ToArray());
			if (port != null || !rest.Contains("--urls"))
				builder.WebHost.UseUrls($"http://127.0.0.1:{port ?? "5080"}");
			var store = Store.Load(seed);
			builder.Services.AddSingleton(store);
			var app = builder.Build();
			app.UseWebSockets();
			app.Map("/socket.io", signal => signal.Run(ctx => Signal.Serve(ctx, store)));
			app.Run(ctx => Answer(ctx, store, app.Logger));
			app.StartAsync().GetAwaiter().GetResult();
			return app;
		}

		/// <summary>
		/// The route table as regular expressions, those with more fixed text first, so that
		/// "/messages/edit/{id}" is tried before "/messages/{wmid}/{id}".
		/// </summary>
		static readonly List<(string Verb, Regex Path, Routes.Handler Handler, bool Open)> Table = Routes.All
			.OrderByDescending(r => Regex.Replace(r.Template, "{[^}]*}", "").Length)
			.Select(r => (r.Verb, new Regex("^" + Regex.Replace(Regex.Escape(r.Template), @"\\\{(\w+)}", "(?<$1>[^/]+?)") + "/?$"),
				r.Handler, r.Open))
			.ToList();

		static async Task Answer(HttpContext ctx, Store store, ILogger log)
		{
			var path = ctx.Request.Path.Value ?? "/";
			Match match = null;
			var route = Table.FirstOrDefault(r => r.Verb == ctx.Request.Method && (match = r.Path.Match(path)).Success);
			if (route.Handler == null)
			{
				// Refused like any other call: the app's alert shows the body's message.
				log.LogWarning("No route for {Verb} {Path}", ctx.Request.Method, path);
				ctx.Response.StatusCode = 404;
				ctx.Response.ContentType = MimeType;
				var refusal = MessagePackSerializer.Serialize(new Dictionary<string, string> { ["Message"] = $"No route for {ctx.Request.Method} {path}" }, Options);
				await ctx.Response.Body.WriteAsync(refusal, 0, refusal.Length);
				return;
			}
			// A multipart form (the files service's upload) is read as a form, any other body as it came.
			var form = ctx.Request.ContentType?.StartsWith("multipart/form-data") == true ? await ctx.Request.ReadFormAsync() : null;
			var body = new MemoryStream();
			await ctx.Request.Body.CopyToAsync(body);
			var call = new Call(store, match, ctx.Request.Query, body.ToArray(), Options) { Request = ctx.Request, Multipart = form };
			object result;
			try
			{
				lock (store)
				{
					// The API's calls carry the token; the files service's carry it as their session cookie.
					var auth = ctx.Request.Headers.Authorization.ToString();
					call.Session = store.SessionOfToken(auth.Length > 0 ? auth.Split(' ').Last() : ctx.Request.Cookies["session_id"]);
					call.User = store.FindUser(call.Session?.Wmid);
					if (call.Session != null)
						call.Session.LastActive = DateTime.UtcNow;
					if (call.User == null && !route.Open)
						throw new Refusal(401, "Sign-in required");
					result = Routes.ConfirmedAsUserConfirms(call, route.Handler(call));
				}
			}
			catch (Refusal r)
			{
				log.LogInformation("{Verb} {Path}: {Status} {Message}", ctx.Request.Method, path, r.Status, r.Message);
				ctx.Response.StatusCode = r.Status;
				if (r.WmStatusCode != 0)
					ctx.Response.Headers["X-WmResultCode"] = r.WmStatusCode.ToString();
				result = new Dictionary<string, string> { ["Message"] = r.Message };
			}
			if (result == null)
				return;
			// The sign-in site's answers (a redirect, JSON) are not the API's wire format.
			if (result is IResult web)
			{
				await web.ExecuteAsync(ctx);
				return;
			}
			ctx.Response.ContentType = MimeType;
			var bytes = MessagePackSerializer.Serialize(result.GetType(), result, Options);
			await ctx.Response.Body.WriteAsync(bytes, 0, bytes.Length);
		}
	}

	/// <summary>
	/// A call refused with an HTTP status, the message the app shows and the service's result
	/// code (sent in X-WmResultCode when not 0).
	/// </summary>
	public class Refusal : Exception
	{
		public Refusal(int status, string message, int wmStatusCode = 0) : base(message)
		{
			Status = status;
			WmStatusCode = wmStatusCode;
		}

		public int Status { get; }
		public int WmStatusCode { get; }
	}

	/// <summary>
	/// One call as a handler sees it: the signed-in user, the path's and query's values and the
	/// body read as the app's model.
	/// </summary>
	public class Call
	{
		readonly Match _path;
		readonly IQueryCollection _query;
		readonly byte[] _body;
		readonly MessagePackSerializerOptions _options;

		public Call(Store store, Match path, IQueryCollection query, byte[] body, MessagePackSerializerOptions options)
		{
			Store = store;
			_path = path;
			_query = query;
			_body = body;
			_options = options;
		}

		public Store Store { get; }
		/// <summary>The HTTP request (its cookies, for the sign-in site).</summary>
		public HttpRequest Request { get; set; }
		public Store.User User { get; set; }
		public Store.Session Session { get; set; }
		/// <summary>The multipart form posted, when the body is one.</summary>
		public IFormCollection Multipart { get; set; }

		/// <summary>
		/// A value of the path, else of the query; null when neither has it.
		/// </summary>
		public string this[string name]
		{
			get
			{
				var g = _path.Groups[name];
				if (g.Success)
					return g.Value;
				return _query.TryGetValue(name, out var v) ? v.ToString() : null;
			}
		}

		public long Long(string name) => long.TryParse(this[name], out var v) ? v : 0;
		public int Int(string name) => (int)Long(name);
		/// <summary>A date of the path or query in UTC (one without offset is the machine's local time).</summary>
		public DateTime Date(string name) => DateTimeOffset.TryParse(this[name], System.Globalization.CultureInfo.InvariantCulture,
			System.Globalization.DateTimeStyles.AssumeLocal, out var v) ? v.UtcDateTime : DateTime.MaxValue;
		public Guid Guid(string name) => System.Guid.TryParse(this[name], out var v) ? v : System.Guid.Empty;

		public T Body<T>() => MessagePackSerializer.Deserialize<T>(_body, _options);

		/// <summary>A form-encoded body's fields (the sign-in site's token requests).</summary>
		public Dictionary<string, Microsoft.Extensions.Primitives.StringValues> Form() =>
			Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(System.Text.Encoding.UTF8.GetString(_body));
	}
}
