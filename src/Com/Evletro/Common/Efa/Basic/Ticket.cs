/*
 * Carries a ticket's traffic network id and its units, both as strings.
 */
namespace Com.Evletro.Common.Efa.Basic
{
    public class Ticket
    {
        public string TrafficNetworkId { get; set; }

        public string Units { get; set; }
    }
}
