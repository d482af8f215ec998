/*
 * Integer codes for ordering and requesting Stock Connect (港股通) columns, plus a selector for which
 * Connect set to list. The two column enums keep the same member names, apart from their prefixes,
 * and the same values for codes 0 to 22. Past that they differ: the sort enum has a -1 default and
 * SecState at 23, while the request enum has two inflow columns at 23 and 24.
 */
namespace LANBENOR.Model
{
    public enum SEC_HSHK_SORT_FIELD
    {
        /// <summary>
        /// -1 is outside the 0–23 column range, so this default never equals a real column,
        /// including code 0 (代码).
        /// </summary>
        E_SHSF_DEFAULT = -1,

        E_SHSF_CODE = 0,                     //代码
        E_SHSF_NAME = 1,                     //名称 
        E_SHSF_QUOTE_CHANGE = 2,             //涨跌幅 
        E_SHSF_CLOSE_PRICE = 3,              //当日收盘价 
        E_SHSF_VOLUME_RATIO = 4,             //直接查找量比字段 
        E_SHSF_TOTAL_AMOUNT = 5,             //直接查找港股通(沪)成交额字段 
        E_SHSF_LAST_ONLY_BUY_AMOUNT = 6,     //直接查找港股通(沪)买入额字段 
        E_SHSF_LAST_ONLY_BUY_VOL = 7,       //直接查找港股通(沪)买入量字段 

        E_SHSF_POSITION = 8,                  //直接查找持股量(万股)字段 
        E_SHSF_RATIO_IN_CA_STOCK = 9,        //直接查找可流通股比字段 
        E_SHSF_RATIO_IN_ALL_STOCK = 10,      //直接查找总股比值字段 
        E_SHSF_LAST_INCPOSITION_RATIO = 11,  //在这里可以直接查找增减比值，并进行排序 如果是上榜以前的股票，按涨跌幅排序，同时给参考10
        E_SHSF_5DAY_INCPOSITION_RATIO = 12,   //直接查找5日持股变化字段，并进行排序 
        E_SHSF_20DAY_INCPOSITION_RATIO = 13,   //直接查找20日持股变化字段，并进行排序 
        E_SHSF_60DAY_INCPOSITION_RATIO = 14,   //直接查找60日持股变化字段，并进行排序 
        E_SHSF_YEAR_INCPOSITION_RATIO = 15,   //直接查找年初至今变化字段，并进行排序 
        E_SHSF_HOLD_SHARE_CZ = 16,     //使用股价和持仓数计算得持仓市值字段 
        E_SHSF_TOTAL_STOCK_COST = 17,        //总持股成本字段 
        E_SHSF_PROFIT_LOSS_RATIO = 18,       //盈亏比例字段 
        E_SHSF_PE_RATIO = 19,                //市盈率字段 
        E_SHSF_PB_RATIO = 20,                //市净率字段 
        E_SHSF_TOTAL_MARKET_CZ = 21,         //总市值字段 
        E_SHSF_CIRCULATION_CZ = 22,           //流通市值字段 
        /// <summary>
        /// This member skips the E_SHSF_ prefix; since its name is the sort path, renaming it
        /// changes the string that ToString() yields.
        /// </summary>
        SecState = 23,                        //009 默认排序列名（名字即列的排序路径）
    }

    /// <summary>
    /// Request-side twin of SEC_HSHK_SORT_FIELD with no -1 default, so every member here maps to a
    /// concrete column.
    /// </summary>
    public enum SEC_HSHK_SORT_REQ_FIELD
    {
        E_SHSRF_CODE = 0,                     //代码
        E_SHSRF_NAME = 1,                     //名称 
        E_SHSRF_QUOTE_CHANGE = 2,             //涨跌幅 
        E_SHSRF_CLOSE_PRICE = 3,              //当日收盘价 
        E_SHSRF_VOLUME_RATIO = 4,             //直接查找量比字段 

        E_SHSRF_TOTAL_AMOUNT = 5,             //直接查找港股通(沪)成交额字段 
        E_SHSRF_LAST_ONLY_BUY_AMOUNT = 6,     //直接查找港股通(沪)买入额字段 

        E_SHSRF_LAST_ONLY_BUY_VOL = 7,       //直接查找港股通(沪)买入量字段 

        E_SHSRF_POSITION = 8,                  //直接查找持股量(万股)字段 
        E_SHSRF_RATIO_IN_CA_STOCK = 9,        //直接查找可流通股比字段 
        E_SHSRF_RATIO_IN_ALL_STOCK = 10,      //直接查找总股比值字段 
        E_SHSRF_LAST_INCPOSITION_RATIO = 11,  //在这里可以直接查找增减比值，并进行排序 如果是上榜以前的股票，按涨跌幅排序，同时给参考10
        E_SHSRF_5DAY_INCPOSITION_RATIO = 12,   //直接查找5日持股变化字段，并进行排序 
        E_SHSRF_20DAY_INCPOSITION_RATIO = 13,   //直接查找20日持股变化字段，并进行排序 
        E_SHSRF_60DAY_INCPOSITION_RATIO = 14,   //直接查找60日持股变化字段，并进行排序 
        E_SHSRF_YEAR_INCPOSITION_RATIO = 15,   //直接查找年初至今变化字段，并进行排序 
        E_SHSRF_HOLD_SHARE_CZ = 16,     //使用股价和持仓数计算得持仓市值字段 
        E_SHSRF_TOTAL_STOCK_COST = 17,        //总持股成本字段 
        E_SHSRF_PROFIT_LOSS_RATIO = 18,       //盈亏比例字段 
        E_SHSRF_PE_RATIO = 19,                //市盈率字段 
        E_SHSRF_PB_RATIO = 20,                //市净率字段 
        E_SHSRF_TOTAL_MARKET_CZ = 21,         //总市值字段 
        E_SHSRF_CIRCULATION_CZ = 22,            //流通市值字段 
        /// <summary>
        /// Code 23 is SecState in SEC_HSHK_SORT_FIELD, so casting a value between the two enums
        /// keeps its meaning only for 0–22.
        /// </summary>
        E_SHSRF_FUNDS_IN = 23,                //流入资金字段 
        E_SHSRF_TOTAL_FUNDS_IN = 24,  //累计流入资金字段 
    }
    /// <summary>
    /// Numbering starts at 1 with no zero member, so a default-initialized value of this enum is 0,
    /// which matches none of the three sets.
    /// </summary>
    public enum SEC_HSHK_SORT_SET
    {
        E_SHSS_SHHK = 1,      //港股通(沪)
        E_SHSS_SZHK = 2,      //港股通(深)
        E_SHSS_HSHK = 3       //港股通(沪深全部)
    }


}
