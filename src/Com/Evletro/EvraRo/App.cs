/*
 * Builds the application: it loads the style resources, creates the ticketing manager with one
 * default configuration, and shows an empty page inside a navigation page.
 */
using System.Collections.Generic;
using Com.Evletro.EvraRo.Resources;
using HandyTicketDE;
using PribeVel;
using Xamarin.Forms;

namespace Com.Evletro.EvraRo
{
    public class App : Application
    {
        public App()
        {
            Resources = new Styles_XF();
            TicketingManager = new TorrorixHTDTicketingManager(new List<HTDConfiguration> { new HTDConfiguration() });
            MainPage = new NavigationPage(new ContentPage());
        }

        public TorrorixHTDTicketingManager TicketingManager { get; }
    }
}
