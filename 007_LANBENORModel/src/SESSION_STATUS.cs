namespace LANBENOR.Model
{
    /// <summary>
    /// Session states reported by the back end; 0 means the session is still valid.
    /// </summary>
    public enum SESSION_STATUS
    {
        SESSION_STATUS_VALID                    = 0,
        SESSION_STATUS_TERMINAL                 = 1,        
        SESSION_STATUS_CLEAR                    = 2,        // not send any data to client;
        /// <summary>
        /// Like CLEAR, but applies only at the start of the session.
        /// </summary>
        SESSION_STATUS_CLEAR_ON_START           = 3,        // not send any data to client at beginning;
        // server change cmd, and client need some time to process data.
        SESSION_STATUS_GET_HISTORY_TODAY        = 4,        // today in history;
        SESSION_STATUS_TERMINAL_GREETING_TIPS   = 5,        // greeting tips;
        /// <summary>
        /// The two card states differ only in whether the cards are for the MTT client.
        /// </summary>
        SESSION_STATUS_GET_SUBSCRIBED_CARDS     = 6,
        SESSION_STATUS_GET_SUBSCRIBED_CARDS_FOR_MTT = 7,
    }
}
