/*
 * Holds a trip's planned first departure stamp, its tickets and its origin location; Tickets
 * starts as an empty list.
 */
using System.Collections.Generic;

namespace Com.Evletro.Common.Efa.Basic
{
    public class Trip
    {
        /// <summary>
        /// Milliseconds counted from 0001-01-01.
        /// </summary>
        public long PlannedFirstPTDepartureStamp { get; set; }

        public List<Ticket> Tickets { get; set; } = new List<Ticket>();

        public Location Origin { get; set; }
    }
}
