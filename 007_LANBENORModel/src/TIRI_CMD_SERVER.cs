/*
 * Server-side command codes bracketed by BEGIN at 10000 and END at 10038. The 37 commands between
 * them run from 10001 to 10037 without gaps. The enum lies between TIRI_CMD's highest ordinary
 * code, 98, and its MAX of 99999, so no value here collides with a TIRI_CMD value. There is no
 * zero member, so a default-initialized value has no name.
 */
namespace LANBENOR.Model
{
    public enum TIRI_CMD_SERVER
    {
        /// <summary>
        /// GUIDE_DENY at 9999 sits below BEGIN, so a range test of BEGIN &lt; value &lt; END leaves
        /// it out.
        /// </summary>
        TIRI_CMD_SERVER_GUIDE_DENY              = 9999,     //终端-向导打断, 终端id;

        TIRI_CMD_SERVER_BEGIN                   = 10000,    // 服务端-起始;
        TIRI_CMD_SERVER_INSTRUCT_DOWNLOAD_TTS   = 10001,    // 客户端-服务端-下载TTS;
        TIRI_CMD_SERVER_SOSO_BAIKE              = 10002,    // 服务端-安全百科;
        TIRI_CMD_SERVER_NOT_PROCESS             = 10003,    // 服务端-未处理;
        TIRI_CMD_SERVER_TRANSLATE               = 10004,    // 服务端-翻译;
        TIRI_CMD_SERVER_TANGSHI                 = 10005,    // 服务端-唐诗;
        TIRI_CMD_SERVER_PHONE_AREA_CODE         = 10006,    // 服务端-电话区号查询;
        TIRI_CMD_SERVER_PHONE_NUMBER            = 10007,    // 服务端-手机号;
        TIRI_CMD_SERVER_HISTORY_PERSON          = 10008,    // 服务端-历史人物;
        TIRI_CMD_SERVER_ZIP_CODE                = 10009,    // 服务端-邮政编码;
        TIRI_CMD_SERVER_GEOGRAPHY_1V1           = 10010,    // 服务端-地理;
        TIRI_CMD_SERVER_CELL_PHONE_NUM_DIS      = 10011,    // 服务端-手机号归属地;
        TIRI_CMD_SERVER_FAMOUS_BOOK_AUTHOR      = 10012,    // 服务端-著名图书;
        TIRI_CMD_SERVER_RECIPE_INFO             = 10013,    // 服务端-食谱;
        TIRI_CMD_SERVER_CHENGYU_EXPLANATION     = 10014,    // 服务端-成语解释;
        TIRI_CMD_SERVER_WAM                     = 10015,    // 服务端-WAM;
        TIRI_CMD_SERVER_DATE_TIME               = 10016,    // 服务端-时间;
        TIRI_CMD_SERVER_IP_AREA                 = 10017,    // 服务端-IP地址;
        TIRI_CMD_SERVER_ID_AREA                 = 10018,    // 服务端-身份证;
        TIRI_CMD_SERVER_QUERY_PHONE_NUMBER      = 10019,    // 服务器-查询手机号码;
        TIRI_CMD_SERVER_QUERY_TRAIN_INFO        = 10020,    // 服务器-查询火车信息;
        TIRI_CMD_SERVER_WAP_SOSO_BAIKE          = 10021,    // 服务器-查询wap安全百科;
        TIRI_CMD_SERVER_SEARCH_PIC              = 10022,    // 服务器-查询图片;
        TIRI_CMD_SERVER_QUERY_GAS_PRICE         = 10023,    // 服务器-查询汽油价格;
        TIRI_CMD_SERVER_QUERY_STOCK             = 10024,    // 服务器-查询证券;
        TIRI_CMD_SERVER_QUERY_FLIGHT            = 10025,    // 服务器-查询飞机航班;
        TIRI_CMD_SERVER_OPEN_URL_SPECIAL        = 10026,    // 服务器-打开特殊URL(营销团队ORA); 
        TIRI_CMD_SERVER_QUERY_MONEY_EXCHANGE_RATE= 10027,   // 服务器-查询货币兑换(DOMONEKY);
        TIRI_CMD_SERVER_QUERY_DEPOSIT_RATE      = 10028,    // 服务器-查询存款利率(DMONKEY);
        TIRI_CMD_SERVER_MAREN                   = 10029,    // 服务器-马上有);
        TIRI_CMD_SERVER_SEQING                  = 10030,    // 服务器-色情搜索;
        TIRI_CMD_SERVER_DIALOG_GUIDE            = 10031,    // 服务器-废话;
        /// <summary>
        /// These two members spell Server in mixed case, unlike the rest, so Enum.Parse without
        /// ignoreCase succeeds only with this exact spelling.
        /// </summary>
        TIRI_CMD_Server_GOLD_PRICE              = 10032,    // 服务器-黄金价格(MONKEY)
        TIRI_CMD_Server_GAOKAO_FENSHU           = 10033,    // 服务器-高考分数线(MONKEY)
        TIRI_CMD_SERVER_HISTORY_TODAY           = 10034,    // 历史的今天（GAN）
        TIRI_CMD_SERVER_QUERY_EXPRESS           = 10035,    // 服务器-查询快递(TMONKEY)
        TIRI_CMD_SERVER_QUERY_VEGETABLE_PRICE   = 10036,    // 服务器-查询菜价(TMONKEY)
        TIRI_CMD_SERVER_QUERY_COACH             = 10037,    // 服务器-查询客车(TMONKEY)
        /// <summary>
        /// END is one past the last command at 10037, so the commands are exactly the values with
        /// BEGIN &lt; value &lt; END.
        /// </summary>
        TIRI_CMD_SERVER_END                     = 10038,    // 服务端-终端;
    }
}
