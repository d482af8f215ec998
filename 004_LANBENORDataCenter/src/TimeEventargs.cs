/*
 * Event arguments carrying a MarketStatus that is set in the constructor and exposed read-only.
 */
using System;

namespace LANBENOR.DataCenter
{
    public class TimeEventargs : EventArgs
    {
        private MarketStatus marketStatus;

        public TimeEventargs(MarketStatus status)
        {
            SetMarketStatus(status);
        }

        public MarketStatus MarketStatus
        {
            get
            {
                return marketStatus;
            }
        }

        /// <summary>
        /// Only the constructor calls this, so the status stays fixed after creation.
        /// </summary>
        private void SetMarketStatus(MarketStatus value)
        {
            marketStatus = value;
        }
    }
}
