/*
 * Groups a BaseAccountInfo, an AccountTicket and an integer mark into one request object.
 */
namespace LANBENOR.Model.HttpModel
{
    public class NotAttentionModelReq
    {
        private BaseAccountInfo _stUserInfo;
        private AccountTicket _stAccountTicket;
        /// <summary>
        /// mark defaults to 0, and both references default to null, when never set.
        /// </summary>
        private int _mark;
        public NotAttentionModelReq()
        {
        }
        public BaseAccountInfo stUserInfo { get => _stUserInfo; set => _stUserInfo = value; }
        public AccountTicket stAccountTicket { get => _stAccountTicket; set => _stAccountTicket = value; }
        public int mark { get => _mark; set => _mark = value; }

    }
}
