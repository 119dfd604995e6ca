// Stand-in for the HandyTicket Deutschland SDK, which sells real tickets: a purchase is recorded
// in HTDManagerHelper.Purchases and goes no further. It takes no payment and buys nothing.
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;

namespace HandyTicketDE
{
    public class HTDConfiguration
    {
        public HTDFeatures Features { get; set; }

        public class HTDFeatures
        {
            public bool UseAlternativeFlow { get; set; }

            public bool UseBiometrics { get; set; }
        }
    }

    public class HTDTicketingManager
    {
        protected HTDManagerHelper _managerHelper = new HTDManagerHelper();

        // The customer contract partner (KVP) that sells the tickets: the stand-in has one.
        private const int Kvp = 1;

        public HTDTicketingManager(List<HTDConfiguration> htdConfigs, bool useTestSystem = false, bool initDirectly = true)
        {
        }

        public HTDManagerHelper ManagerHelper => _managerHelper;

        /// <summary>
        /// For a trip, goes on to buying it, as the product page's buy button does.
        /// </summary>
        public virtual bool ShowProduct(Ticket ticket, Trip trip = null)
        {
            if (trip != null)
            {
                StartPurchaseProcess(trip, Guid.NewGuid().ToString(), Kvp);
            }

            return true;
        }

        protected virtual void StartPurchaseProcess(Trip trip, string requestId, int kvp)
        {
            _managerHelper.StartPurchaseProcess(requestId, kvp, null, null, null, null);
        }
    }

    public class HTDManagerHelper
    {
        // The arguments of each purchase: request id, kvp, network, origin, area and departure.
        public List<object[]> Purchases { get; } = new List<object[]>();

        public void StartPurchaseProcess(string requestId, int kvp, string network, string origin, string area, long? departure = null)
        {
            Purchases.Add(new object[] { requestId, kvp, network, origin, area, departure });
        }
    }
}
