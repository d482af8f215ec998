namespace LANBENOR.Model
{
    /// <summary>
    /// FAQ source server ids run from 1 to 6; codes 97 to 99 are special reply kinds, not servers.
    /// </summary>
    public enum TIRI_FAQ_TYPE_SERVER_ID
    {
        TIRI_FAQ_TYPE_SERVER_ID_REAL_FAQ          = 1,      //real faq server;
        TIRI_FAQ_TYPE_SERVER_ID_SOSO_WENWEN       = 2,      //intelligent answer
        TIRI_FAQ_TYPE_SERVER_ID_SOSO_BAIKE        = 3,      //encyclopedia server
        TIRI_FAQ_TYPE_SERVER_ID_DIALOGUE_SCRIPT   = 4,      // dialogue script;
        TIRI_FAQ_TYPE_SERVER_ID_USER_TEACHING     = 5,      // user teaching;
        TIRI_FAQ_TYPE_SERVER_ID_MAREN             = 6,      //马上有;

        TIRI_FAQ_TYPE_PROMPT_TIPS                 = 97,     //提示语音;
        TIRI_FAQ_TYPE_IN_NER_CONF                 = 98,     //识别率置信度低;
        TIRI_FAQ_TYPE_URL_IN_FAQ                  = 99      // URL in faq;
    }
}
