using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using App.Core.Serialization;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Resolvers;
using MessagePackSerializer = MessagePack.MessagePackSerializer;
using TalvoTor.Api.Requests.Purses;
using Xunit;

namespace TelleTix.Tests
{
    public class ApiCallTests
    {
        [Fact]
        public async Task Creating_a_purse_posts_the_model_with_the_token_and_reads_the_new_id()
        {
            var resolver = CompositeResolver.Create(TalvoTor.Api.Resolvers.GeneratedResolver.Instance, NativeDateTimeResolver.Instance,
                ListResolver.Instance, BuiltinResolver.Instance, PrimitiveObjectResolver.Instance);
            var options = MessagePackSerializerOptions.Standard.WithCompression(MessagePackCompression.Lz4BlockArray).WithResolver(resolver);
            var serializer = new MsgPackApiSerializer(resolver);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/api/");
            listener.Start();

            var client = new ApiClient($"http://127.0.0.1:{port}/api/") { Serializer = serializer };
            var api = new PursesApi(new Configuration(client) { AccessToken = "t0k" });
            var call = new CreatePurseRequest(new TalvoTorWebModelsPursesCreateModel(TalvoTorWebModelsPursesCreateModel.TypeEnum.NUMBER_1, "savings"))
                .Execute(api);

            var incoming = listener.GetContextAsync();
            if (await Task.WhenAny(incoming, call) == call)
                await call; // the call failed before it reached the server
            var ctx = await incoming;
            var body = new MemoryStream();
            await ctx.Request.InputStream.CopyToAsync(body);
            var sent = MessagePack.MessagePackSerializer.Deserialize<TalvoTorWebModelsPursesCreateModel>(body.ToArray(), options);
            ctx.Response.ContentType = serializer.MimeType;
            var answer = MessagePack.MessagePackSerializer.Serialize(new TalvoTorWebModelsCreateResult(42), options);
            await ctx.Response.OutputStream.WriteAsync(answer, 0, answer.Length);
            ctx.Response.Close();

            Assert.Equal(42, await call);
            Assert.Equal("POST", ctx.Request.HttpMethod);
            Assert.Equal("/api/purses", ctx.Request.Url.AbsolutePath);
            Assert.Equal("Bearer t0k", ctx.Request.Headers["Authorization"]);
            Assert.Equal(serializer.MimeType, ctx.Request.ContentType);
            Assert.Equal(TalvoTorWebModelsPursesCreateModel.TypeEnum.NUMBER_1, sent.Type);
            Assert.Equal("savings", sent.Notes);
        }
    }
}
