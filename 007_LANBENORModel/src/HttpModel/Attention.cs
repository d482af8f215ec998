/*
 * Defines a request class and a nested set of response classes. Attention wraps a code and an
 * AttentionData, which holds two counters and a list of item records. None of the classes has
 * logic. Int fields default to 0 and reference fields default to null, except sStartId, which
 * starts empty.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class Attention
    {
        public int code { get; set; }
        public AttentionData data { get; set; }
    }

    public class AttentionData
    {
        public int iStatus { get; set; }
        public int iTotal { get; set; }
        public List<AttentionVItemItem> vItem { get; set; }
    }

    public class AttentionVItemItem
    {
        public int buyType { get; set; }
        public string chatRoomId { get; set; }
        public int clickCount { get; set; }
        public int iAccuUsers { get; set; }
        public int iConsumerType { get; set; }
        public int iStatus { get; set; }
        public int iTopStatus { get; set; }
        /// <summary>
        /// lStartTime, time and topTime are 32-bit ints, so a value beyond int range cannot be held
        /// without changing the type.
        /// </summary>
        public int lStartTime { get; set; }
        public int notReading { get; set; }
        public int pricePay { get; set; }
        public int priceShow { get; set; }
        public string sAdvisorTag { get; set; }
        public string sCircleName { get; set; }
        public string sLiveDay { get; set; }
        public string sRoomId { get; set; }
        public string sRoomImg { get; set; }
        public string sRoomName { get; set; }
        public string sThemeMsg { get; set; }
        public int sortCount { get; set; }
        public int time { get; set; }
        public int topTime { get; set; }
    }

    public class AttentionModelReq
    {
        public BaseAccountInfo stUserInfo { get; set; }
        public AccountTicket stAccountTicket { get; set; }
        public int iFilterType { get; set; }
        public int iSortType { get; set; }
        public int iDirection { get; set; }
        /// <summary>
        /// Initialized to string.Empty, so an untouched request carries an empty start id rather
        /// than null.
        /// </summary>
        public string sStartId { get; set; } = string.Empty;
    }
}
