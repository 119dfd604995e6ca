/*
 * Adjusts a base ticketing manager so that some trips get a dialog before a product is shown or a
 * purchase starts. The constructor turns on two features in every configuration before passing
 * them to the base class. Trip checks look only at the first ticket's network id and units. When a
 * check matches, the dialog and the follow-up call run on the UI thread, and the override returns
 * straight away.
 */
namespace PribeVel
{
    using Com.Evletro.Common.Page;
    using Com.Evletro.Common.Efa.Basic;
    using Com.Evletro.Common.Extensions;
    using Com.Evletro.Common.I18n;
    using HandyTicketDE;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class TorrorixHTDTicketingManager : HTDTicketingManager
    {
        /// <summary>
        /// Tariff codes for the VRR rule. The lookup is an exact, case-sensitive match on ticket
        /// units, and these are the same codes that DetermineArea maps.
        /// </summary>
        private List<string> _vrrSpecialTariffs = new List<string>()
        {
            "S-2a",
            "2a",
            "S-3",
            "3",
            "S-4",
            "4",
            "S-5",
            "5"
        };

        public TorrorixHTDTicketingManager(List<HTDConfiguration> htdConfigs, bool useTestSystem = false, bool initDirectly = true) : base(EnableFeatures(htdConfigs), useTestSystem, initDirectly)
        {
            
        }

        /// <summary>
        /// Changes the list it is given in place. Every configuration gets one shared features
        /// object, so changing it later affects all of them.
        /// </summary>
        private static List<HTDConfiguration> EnableFeatures (List<HTDConfiguration> htdConfigs)
        {
            var features = new HTDConfiguration.HTDFeatures();

            features.UseAlternativeFlow = true;
            features.UseBiometrics = true;

            htdConfigs.ForEach(htdConfig =>
            {
                htdConfig.Features = features;
            });

            return htdConfigs;
        }

        /// <summary>
        /// For a special-error network, this returns true without calling the base method. The
        /// dialog runs on the UI thread afterwards.
        /// </summary>
        public override bool ShowProduct(Ticket ticket, Trip trip = null)
        {
            if (IsSpecialErrorMessageTicket(trip))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ShowSpecialErrorDialog();
                });

                return true;
            }

            return base.ShowProduct(ticket, trip);
        }

        /// <summary>
        /// The stamp is read as milliseconds and turned into ticks: 1000 becomes 10,000,000 ticks.
        /// That date is passed only on the plain path, not after a dialog.
        /// </summary>
        protected override void StartPurchaseProcess(Trip trip, String requestId, int kvp)
        {
            DateTime dateTime = new DateTime (trip.PlannedFirstPTDepartureStamp * TimeSpan.TicksPerMillisecond);

            if (trip.Tickets.Count > 0)
            {
                // The VRR check comes before the NRW check, so a ticket matching both gets the
                // subscription dialog.
                if (IsFittingSpecialVRRCondition(trip))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // Choosing Yes gives "KCM" and choosing No gives "VRS". The purchase
                        // starts only after the user answers.
                        var selected = (await ShowSubscriptionDialog()) ? "KCM" : "VRS";
                        _managerHelper.StartPurchaseProcess(requestId, kvp, selected, trip.Origin.PlaceName, DetermineArea(trip.Tickets[0].Units));
                    });

                    return;
                }

                if (IsNRWTicket(trip))
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ShowNRWDialog();
                        _managerHelper.StartPurchaseProcess(requestId, kvp, "KCM", trip.Origin.PlaceName, DetermineArea(trip.Tickets[0].Units));
                    });

                    return;
                }
            }

            _managerHelper.StartPurchaseProcess(requestId, kvp, null, null, null, dateTime.GetUnixTimeStamp());
        }

        /// <summary>
        /// Returns false for a null trip, a null ticket list or an empty ticket list. The match on
        /// network ids is case-sensitive.
        /// </summary>
        private Boolean IsSpecialErrorMessageTicket(Trip trip)
        {
            if (trip == null || trip.Tickets == null || trip.Tickets.Count == 0)
            {
                return false;
            }

            var ticket = trip.Tickets[0];

            if (new List<string>(){"wtb", "vgm", "vws", "owl"}.Contains(ticket.TrafficNetworkId))
            {
                return true;
            }

            return false;
        }

        private async void ShowSpecialErrorDialog()
        {
            await Application.Current.MainPage.DisplayAlert("", I18n.Get("HTD_SpecialErrorMessage"), I18n.Get("Ok"));
            // The please-wait indicator is hidden only after the alert is dismissed.
            new DefaultPageController().HidePleaseWait();
        }

        private async void ShowSpecialNRWErrorDialogForIOS()
        {
            await Application.Current.MainPage.DisplayAlert("", I18n.Get("HTD_SpecialErrorMessage_NRW_iOS"), I18n.Get("Ok"));
            NavigationManager.Instance.PopAsync();
        }

        private Boolean IsNRWTicket(Trip trip)
        {
            var ticket = trip.Tickets[0];

            if ("nrw".Equals(ticket.TrafficNetworkId, StringComparison.OrdinalIgnoreCase))
            {
                 return true;
            }

            return false;
        }

        private Boolean IsFittingSpecialVRRCondition(Trip trip)
        {
            var ticket = trip.Tickets[0];

            // The && binds tighter than the ||. A "vrr" ticket must have a listed unit, but any
            // "vrs" ticket matches whatever its units. Both network id comparisons ignore case.
            if (_vrrSpecialTariffs.Contains(ticket.Units) && "vrr".Equals(ticket.TrafficNetworkId, StringComparison.OrdinalIgnoreCase) || "vrs".Equals(ticket.TrafficNetworkId, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        private async Task<Boolean> ShowSubscriptionDialog()
        {
            return await Application.Current.MainPage.DisplayAlert("", I18n.Get("HTD_SubscriptionAvailableMessage"), I18n.Get("Yes"), I18n.Get("No"));
        }

        private async Task ShowNRWDialog()
        {
            await Application.Current.MainPage.DisplayAlert("", I18n.Get("HTD_NRWDialogMessage"), I18n.Get("HTD_NRWDialogConfirmation"));
        }

        /// <summary>
        /// Maps a tariff code to an area name: "S-3" and "3" both give "PS3Regio". A null or
        /// unmatched code gives "".
        /// </summary>
        private string DetermineArea(string units)
        {
            if (units == null)
            {
                return "";
            }

            switch (units)
            {
                case "S-2a":
                case "2a":
                    return "PS2aCityPlus";
                case "S-3":
                case "3":
                    return "PS3Regio";
                case "S-4":
                case "4":
                    return "PS4Regio";
                case "S-5":
                case "5":
                    return "PS5Regio";
            }

            return "";
        }
    }
}
