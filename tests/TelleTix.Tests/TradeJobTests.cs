using System.Linq;
using IO.Swagger.Api;
using Resx;
using Api.Core.Requests;
using TalvoTor.Api.Requests.Login;
using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The trade jobs (pay for services, market and coupons, credit and escrow, exchange and
    /// trading) driven through the running app as a user reaches them, against the server stand-in.
    /// </summary>
    [Collection("Resolver")]
    public class TradeJobTests
    {
        private readonly RunningApp _app = RunningApp.Instance;

        public TradeJobTests()
        {
            _app.GoHome();
        }

        /// <summary>What alpha's purse holds on the server now.</summary>
        private decimal Balance(string purse)
        {
            var login = new LoginApi(_app.Server.Config());
            var token = new LoginPasswordRequest("100000000001", "alpha-pass-1").Execute(login).Result.Token;
            return new GetPursesRequest().Execute(new PursesApi(_app.Server.Config(token))).Result.Single(p => p.PurseName == purse).Amount;
        }

        [Fact]
        public void Paying_a_provider_of_a_category_takes_the_money_from_the_purse()
        {
            var before = Balance("Z100000000011");

            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap("Mobile");
            _app.Tap("Demo Mobile");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Pay") && Screen.Read().Type(2, "12.5")));
            _app.Type(1, "79001234567");
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Confirm")), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Payment") && Screen.Read().ToString().Contains(SR.Telepay_Payment_State_Complete)), _app.Text);
            Assert.Contains("Amount | 12.50 WMZ", _app.Text);
            Assert.Equal(before - 12.5m, Balance("Z100000000011"));
        }

        [Fact]
        public void A_phone_number_opens_the_payment_to_its_operator_with_the_number_filled_in()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.Telepay_Operators_Phone);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Phone") && Screen.Read().Type(1, "79011234567")));
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Pay") && Screen.Read().ToString().Contains("Other Mobile")), _app.Text);
            Assert.Contains(": 79011234567", _app.Text);
        }
    }
}
