using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Effects;
using Com.Evletro.Companion.Views;
using Com.Evletro.EvraRo;
using FormsPlatform;
using HandyTicketDE;
using PribeVel;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class AppTests
    {
        /// <summary>
        /// Every trip uses this one departure, so the plain-purchase test can recompute its
        /// expected Unix seconds.
        /// </summary>
        private static readonly DateTime _departure = new DateTime(2026, 12, 14, 8, 15, 0);

        /// <summary>
        /// Holds each alert's message, with " (busy)" appended when the main page was busy as the
        /// alert came in; xUnit creates a new instance for each test, so the list starts empty
        /// every time.
        /// </summary>
        private readonly List<string> _alerts = new List<string>();

        private App Start(bool answer)
        {
            var app = StandInPlatform.Start(() => new App(), alert =>
            {
                _alerts.Add(alert.Message + (Application.Current.MainPage.IsBusy ? " (busy)" : ""));
                return answer;
            });
            // Set after start, so the tests can see whether the ticketing manager clears it once
            // an alert is answered.
            app.MainPage.IsBusy = true;
            return app;
        }

        /// <summary>
        /// Builds a trip from Essen with at most one ticket, shows its product and returns every
        /// purchase recorded so far; with a null network the trip has no tickets and a null ticket
        /// is passed.
        /// </summary>
        private static List<object[]> Buy(App app, string network, string units)
        {
            // Trip expects milliseconds since year one, so the ticks are divided by 10,000.
            var trip = new Trip { PlannedFirstPTDepartureStamp = _departure.Ticks / TimeSpan.TicksPerMillisecond, Origin = new Location { PlaceName = "Essen" } };
            if (network != null)
            {
                trip.Tickets.Add(new Ticket { TrafficNetworkId = network, Units = units });
            }
            // ShowProduct must return true even when nothing ends up bought.
            Assert.True(app.TicketingManager.ShowProduct(trip.Tickets.FirstOrDefault(), trip));
            return app.TicketingManager.ManagerHelper.Purchases;
        }

        [Fact]
        public void AppStartsWithItsThemeAndTicketingManager()
        {
            var app = Start(false);

            Assert.Equal(Color.FromHex("#6996DC"), app.Resources["PrimaryColor"]);
            Assert.NotNull(app.TicketingManager);
        }

        [Fact]
        public void ControlsOnTheMainPageTakeTheTheme()
        {
            var app = Start(false);
            var toggle = new Switch();
            var entry = new Entry();
            var list = new ListView();
            var evletroList = new EvletroListView();
            var selected = new OdvInputView { Style = (Style)app.Resources["OdvInputViewSelected"] };
            var unselected = new OdvInputView { Style = (Style)app.Resources["OdvInputViewUnselected"] };
            ((ContentPage)((NavigationPage)app.MainPage).CurrentPage).Content = new StackLayout { Children = { toggle, entry, list, evletroList, selected, unselected } };

            // Once the controls are placed on the main page, each must carry exactly one effect
            // and the themed values checked below.
            Assert.Single(toggle.Effects.OfType<SwitchEffect>());
            Assert.Equal(Color.FromHex("#5a7cad"), toggle.GetValue(SwitchEffect.TrackColorActiveProperty));
            Assert.Equal(Color.FromHex("#6996dc"), toggle.GetValue(SwitchEffect.ThumbColorActiveProperty));
            Assert.Single(entry.Effects.OfType<EntryEffect>());
            Assert.False((bool)entry.GetValue(EntryEffect.IsAutoCompleteProperty));
            Assert.Single(list.Effects.OfType<ListViewEffect>());
            Assert.Equal(SeparatorVisibility.None, list.SeparatorVisibility);
            Assert.Equal(SeparatorVisibility.None, evletroList.SeparatorVisibility);
            var frames = new[] { selected, unselected }.Select(view => (Frame)view.Content).ToList();
            // The selected and unselected styles differ in frame background and border, while both
            // give the entry white text.
            Assert.Equal(new[] { Color.FromHex("#6996dc"), Color.FromHex("#96B6E7") }, frames.Select(frame => frame.BackgroundColor));
            Assert.Equal(new[] { Color.White, Color.Transparent }, frames.Select(frame => frame.BorderColor));
            Assert.All(frames, frame => Assert.Equal(Color.White, ((Entry)frame.Content).TextColor));

            // Clearing IsEnabled through the attached property must remove the effect again, via
            // RoutingEffects.Toggle.
            toggle.SetValue(SwitchEffect.IsEnabledProperty, false);
            Assert.Empty(toggle.Effects);
        }

        [Fact]
        public void EveryConfigurationGetsTheFeatures()
        {
            var configs = new List<HTDConfiguration> { new HTDConfiguration(), new HTDConfiguration() };
            // Only the constructor's changes to the list passed in are checked.
            new TorrorixHTDTicketingManager(configs);

            Assert.All(configs, config => Assert.True(config.Features.UseAlternativeFlow && config.Features.UseBiometrics));
        }

        [Fact]
        public void SpecialNetworkIsRefusedAndHidesTheBusyIndicatorOnceAnswered()
        {
            var app = Start(true);

            Assert.Empty(Buy(app, "vgm", "3"));
            // Exactly one alert appears while the page is still busy, and once it is answered the
            // busy flag is off.
            Assert.Equal(new[] { I18n.Get("HTD_SpecialErrorMessage") + " (busy)" }, _alerts);
            Assert.False(app.MainPage.IsBusy);
        }

        [Theory]
        [InlineData("vrr", "S-3", true, "KCM", "HTD_SubscriptionAvailableMessage", "PS3Regio")]
        [InlineData("VRS", "3", false, "VRS", "HTD_SubscriptionAvailableMessage", "PS3Regio")]
        [InlineData("NRW", "2a", false, "KCM", "HTD_NRWDialogMessage", "PS2aCityPlus")]
        public void DialogPathsBuyWithOriginAndArea(string network, string units, bool answer, string expected, string message, string area)
        {
            // Start(answer) fixes how the dialog is answered, yet every row still expects exactly
            // one purchase.
            var purchase = Assert.Single(Buy(Start(answer), network, units));

            Assert.Equal(new[] { I18n.Get(message) + " (busy)" }, _alerts);
            // Skip(1) drops the random request id; the rest are kvp 1, the network, the origin,
            // the area and a null departure.
            Assert.Equal(new object[] { 1, expected, "Essen", area, null }, purchase.Skip(1));
        }

        [Theory]
        [InlineData("vrr", "1")]
        [InlineData(null, null)]
        public void PlainPurchaseHandsOnTheDepartureOnly(string network, string units)
        {
            var purchase = Assert.Single(Buy(Start(true), network, units));

            Assert.Empty(_alerts);
            // No alert is shown and only the departure is passed, as whole Unix seconds, while
            // network, origin and area stay null.
            Assert.Equal(new object[] { 1, null, null, null, new DateTimeOffset(_departure, TimeSpan.Zero).ToUnixTimeSeconds() }, purchase.Skip(1));
        }
    }
}
