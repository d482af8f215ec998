/*
 * Static lookup of string identifiers grouped into one list per signal, plus display-name
 * constants and single identifiers. Each ...Chart list is the matching ...Index list with "TODAY"
 * placed first. The exception is MasterOfTraders_OfflineSignalChart, which also inserts the KLINE
 * identifier before BOX; its _NoYz variant is the one that equals TODAY plus the offline index
 * list.
 */
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public static class SignalConst
    {
        //hack: 请勿修改之前的，已经定好的东西,只能增加和缩减

        public static readonly List<string> BullAndBearSignalIndex = new List<string> {"LB_20200513181729587", "MCLL_20200513180617394", "BOLL_20200513173716439"};

        /// <summary>
        /// Several lists repeat the same identifier strings as separate literals, the LB one
        /// heading every index list, so renaming an identifier means changing each occurrence in
        /// every list.
        /// </summary>
        public static readonly List<string> MasterOfTradersSignalIndex = new List<string> {"LB_20200513181729587", "KLINE_20200513180919864", "MACD_20200513161719281"};

        public static readonly List<string> MasterOfTraders_OfflineSignalIndex = new List<string> { "LB_20200513181729587", "BOX_20200521140835769", "MACD_20200513161719281" };

        public static readonly List<string> TrendWidthSignalIndex = new List<string> {"LB_20200513181729587", "BOLL_20200521141449496" , "MCLL_20200521140906964" , "MA_20200521135025227" , "EMA_20200521141016399"};

        public static readonly  List<string> BullAndBearSignalChart = new List<string> { "TODAY", "LB_20200513181729587", "MCLL_20200513180617394", "BOLL_20200513173716439" };

        public static readonly List<string> MasterOfTradersSignalChart = new List<string> { "TODAY", "LB_20200513181729587", "KLINE_20200513180919864", "MACD_20200513161719281" };

        public static readonly List<string> TrendWidthSignalChart = new List<string> { "TODAY", "LB_20200513181729587", "BOLL_20200521141449496", "MCLL_20200521140906964", "MA_20200521135025227", "EMA_20200521141016399" };

        /// <summary>
        /// Has one entry more than TODAY plus MasterOfTraders_OfflineSignalIndex, namely the KLINE
        /// identifier, which the _NoYz list on the next line leaves out.
        /// </summary>
        public static readonly List<string> MasterOfTraders_OfflineSignalChart = new List<string> { "TODAY", "LB_20200513181729587", "KLINE_20200513180919864", "BOX_20200521140835769", "MACD_20200513161719281" };
        public static readonly List<string> MasterOfTraders_OfflineSignalChart_NoYz = new List<string> { "TODAY", "LB_20200513181729587", "BOX_20200521140835769", "MACD_20200513161719281" };


        /// <summary>
        /// These are const, so their values are copied into calling assemblies at compile time, and
        /// changing one requires those callers to be rebuilt.
        /// </summary>
        public const string BullAndBearSignal = "长线擒牛";
        public const string MasterOfTradersSignal = "三斧战法";
        public const string MasterOfTraders_OfflineSignal = "操盘大师";
        public const string MasterKingOfTraders_OfflineSignal = "操盘大师至尊版";
        public const string TrendWidthSignal = "趋势宽度";

        /// <summary>
        /// 环境控盘线
        /// </summary>
        public const string MT_BASE_LB_OFFLINE = "LB_20200522194544681";
        /// <summary>
        /// 主力控盘线
        /// </summary>
        public const string MT_LB_OFFLINE = "LB_20200522194720839";
        /// <summary>
        /// 预控控盘线
        /// </summary>
        public const string MT_ZZ_LB_OFFLINE = "LB_20200521140457103";
        public const string MTOFFLINE_TZ = "TZ_20200522194118845";
    }
}
