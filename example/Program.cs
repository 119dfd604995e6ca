// Does the phone's part: starts the stand-in platform, creates the App and, as the app's trip page
// does when a trip's ticket is tapped, hands the trip to the App's ticketing manager.
using System;
using System.Globalization;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.EvraRo;
using FormsPlatform;

if (args.Length != 5)
{
    Console.Error.WriteLine("usage: NETWORK UNITS PLACE yyyy-MM-dd HH:mm");
    return 2;
}

var app = StandInPlatform.Start(() => new App(), alert =>
{
    Console.Write($"Alert: {alert.Message} [{(alert.Accept == null ? "" : alert.Accept + " / ")}{alert.Cancel}] > ");
    var answer = Console.ReadLine()?.Trim();
    Console.WriteLine();
    return string.Equals(answer, alert.Accept, StringComparison.OrdinalIgnoreCase);
});

var departure = DateTime.ParseExact(args[3] + " " + args[4], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
var ticket = new Ticket { TrafficNetworkId = args[0], Units = args[1] };
var trip = new Trip { PlannedFirstPTDepartureStamp = departure.Ticks / TimeSpan.TicksPerMillisecond, Tickets = { ticket }, Origin = new Location { PlaceName = args[2] } };
app.TicketingManager.ShowProduct(ticket, trip);

var purchases = app.TicketingManager.ManagerHelper.Purchases;
Console.WriteLine(purchases.Count == 0 ? "Nothing was handed to HandyTicketDE to buy." : "HandyTicketDE was handed to buy: " + string.Join(", ", purchases[0]));
return 0;
