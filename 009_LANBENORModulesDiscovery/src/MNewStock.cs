/*
 * One row of the new-stock calendar. The four dates are nullable so a row can lack any of them,
 * and almost every other value is held as display text rather than as a number. LicoFpLotnums
 * carries the list of winning lot numbers for the row. The class implements IStock so the rows can
 * go into the same stock lists and grids as other securities.
 */
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 新股日历一行：由 HTTP 新股接口的行数据填充，SubLimit* 为按万股/万元换算后的显示文字
    /// </summary>
    public class MNewStock : IStock
    {
        /// <summary>
        /// IStock members; nothing in this class reads them.
        /// </summary>
        public int PickUpGroupID { get; set; }
        public int PickUpGroupID1 { get; set; }
        public string ReasonEvent { get; set; }

        /// <summary>
        /// Null means the row has no date for that step.
        /// </summary>
        public DateTime? ApplyDate { get; set; }

        public DateTime? BidOpenDate { get; set; }

        public DateTime? CarryDate { get; set; }

        public DateTime? RptDate { get; set; }

        public string ApplyCode { get; set; }

        public string ApplyPriceHigh { get; set; }

        public string ApplyPriceLow { get; set; }

        public string AssetType { get; set; }

        public string Capital { get; set; }

        public string CorporateName { get; set; }

        public string FEeffectNum { get; set; }

        public string FopenPriceCur { get; set; }

        public string IndusName { get; set; }

        public string LatestDrawPeriod { get; set; }

        public string MaxBidAmount { get; set; }

        public string MaxBidQty { get; set; }

        public string MaxBidVolume { get; set; }

        public string PerAllotRate { get; set; }

        public string PkindName { get; set; }

        public string PreBoardNum { get; set; }

        public string PrevClosePrice { get; set; }

        public string PrincipalName { get; set; }

        public string PtypeSecCode { get; set; }

        public string Referer { get; set; }

        /// <summary>
        /// SecCode is the IStock identity; StockCode and StockName are shown as given.
        /// </summary>
        public string SecCode { get; set; }

        public string SecTag { get; set; }

        public string StockCode { get; set; }

        public string StockName { get; set; }

        public string StockIssueAvg { get; set; }

        public string SubLotAmount { get; set; }

        public string SubLotVolume { get; set; }

        public string SubLotWay { get; set; }

        public string SubMaxAmount { get; set; }

        public string SubMaxVolume { get; set; }

        public string SubMinAmount { get; set; }

        public string UnderwriteSum { get; set; }

        /// <summary>
        /// Display text, already converted by whoever fills the row.
        /// </summary>
        public string SubLimitvolume { get; set; }

        public string SubLimitvolume3 { get; set; }

        public string SubLimitamount { get; set; }

        public string SubLimitamount2 { get; set; }

        /// <summary>中签号</summary>
        public List<LicoFpLotnumItem> LicoFpLotnums { get; set; }
    }
}
