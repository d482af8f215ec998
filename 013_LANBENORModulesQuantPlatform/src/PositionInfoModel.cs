/*
 * Data holders for positions grouped by plate. A PositionInfoModel carries the plate's name, its
 * cost percentage and its child items. Each PositionInfoModelItem describes one security in the
 * plate, with its volume, cost and current price, and its win/loss ratio.
 */
using System.Collections.Generic;

namespace LANBENOR.Modules.QuantPlatform
{
    public class PositionInfoModel
    {
        public PositionInfoModel()
        {
        }
        public string PlateName { get; set; }
        public double CostPercent { get; set; }
        public List<PositionInfoModelItem> ChildItems { get; set; }
        public void SetData()
        {
        }
    }

    public class PositionInfoModelItem
    {
        /// <summary>
        /// The string properties start as empty strings, so bindings see an empty value rather than
        /// null until they are set.
        /// </summary>
        public string sCode { get; set; } = string.Empty;
        public string sName { get; set; } = string.Empty;
        public string sPlateCode { get; set; } = string.Empty;
        public string sPlateName { get; set; } = string.Empty;
        public double dPlateRatio { get; set; }
        public int iVolume { get; set; }
        public double dCostPrice { get; set; }
        public double dCurretnPrice { get; set; }
        public double dWinLossRatio { get; set; }
    }

}
