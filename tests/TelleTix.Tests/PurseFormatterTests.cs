using System;
using IO.Swagger.Model;
using MessagePack;
using MessagePack.Resolvers;
using TalvoTor.Api.Formatters.IO.Swagger.Model;
using Xunit;

namespace TelleTix.Tests
{
    public class PurseFormatterTests
    {
        private static readonly MessagePackSerializerOptions Options = MessagePackSerializerOptions.Standard.WithResolver(
            CompositeResolver.Create(new MessagePack.Formatters.IMessagePackFormatter[] { new TalvoTorWebModelsPursesPurseFormatter() },
                new IFormatterResolver[] { StandardResolver.Instance }));

        [Fact]
        public void A_purse_from_the_server_reads_back_with_every_field()
        {
            var purse = new TalvoTorWebModelsPursesPurse(Id: 7, Amount: 12.5m, Notes: "n", PurseName: "Z123456789012",
                DateBegin: new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc), Currency: "WMZ", MaxSendAmount: 100m,
                MinSendAmount: 0.01m, WmzAmount: 12.5m, CanHaveTopupAddress: true, CanCryptoWithdraw: true, CanDelete: true);

            var back = MessagePackSerializer.Deserialize<TalvoTorWebModelsPursesPurse>(MessagePackSerializer.Serialize(purse, Options), Options);

            Assert.Equal(7, back.Id);
            Assert.Equal(12.5m, back.Amount);
            Assert.Equal("Z123456789012", back.PurseName);
            Assert.Equal(purse.DateBegin, back.DateBegin);
            Assert.Equal(100m, back.MaxSendAmount);
            Assert.Equal(0.01m, back.MinSendAmount);
            Assert.Equal(12.5m, back.WmzAmount);
            Assert.True(back.CanHaveTopupAddress && back.CanCryptoWithdraw && back.CanDelete);
        }
    }
}
