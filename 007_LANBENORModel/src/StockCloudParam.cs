using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LANBENOR.Utility;

namespace LANBENOR.Model
{
/// <summary>
    /// Represents stock codes rule.
    /// </summary>
    public class StockCodeRule
    {
        private string type;
        private string name;
        private int sharesPerHand;
        private decimal tradePriceDecimal;
        private CodeRule codeRule;
        private string plateIndex;
        /// <summary>
        /// Gets or sets the rule type.
        /// </summary>
        [XmlElement("type")]
        public string Type { get { return type; } set { type = value; } }
        /// <summary>
        /// Gets or sets the rule name.
        /// </summary>
        [XmlElement("name")]
        public string Name { get { return name; } set { name = value; } }
        /// <summary>
        /// Gets or sets the number of shares per hand.
        /// </summary>
        [XmlElement("shares_per_hand")]
        public int SharesPerHand { get { return sharesPerHand; } set { sharesPerHand = value; } }
        /// <summary>
        /// Gets or sets the decimal precision of the price.
        /// </summary>
        [XmlElement("trade_price_decimal")] public decimal TradePriceDecimal
        {
            // Loaded from trade_price_decimal. No range is checked, so any value in the XML is
            // accepted.
            get
            {
                return tradePriceDecimal;
            }
            set
            {
                tradePriceDecimal = value;
            }
        }
        /// <summary>
        /// Gets or sets the rule of which stock codes use this rule.
        /// </summary>
        [XmlElement("code_rule")]
        public CodeRule CodeRule { get { return codeRule; } set { codeRule = value; } }
        /// <summary>
        /// Gets or sets the stock index code of which plates it belongs to.
        /// </summary>
        [XmlElement("plate_index")] 
        public string PlateIndex { get { return plateIndex; } set { plateIndex = value; } }
        /// <summary>
        /// Gets whether this code rule checked the specified stock code.
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public bool CheckIsThisPlate(string stockCode)
        {
            // A rule loaded without a code_rule element never matches any code.
            if (this.CodeRule == null)
                return false;
            return this.CodeRule.CheckPlate(stockCode);
        }
    }

    /// <summary>
    /// Represents stock codes rules.
    /// </summary>
    [XmlRoot("code_rules")]
    public class StockCodeRules
    {
        private List<StockCodeRule> ruleItems;
        public StockCodeRules()
        {
            // The list starts empty, so the getter is not null on a fresh instance. XML rule_item
            // elements fill it when the type is deserialized.
            this.RuleItems = new List<StockCodeRule>();
        }

        /// <summary>
        /// Gets or sets the rule items.
        /// </summary>
        [XmlElement("rule_item")]
        public List<StockCodeRule> RuleItems { get { return ruleItems; } set { ruleItems = value; } }

        /// <summary>
        /// Get the board(plate) belong to by stock code
        /// 根据板块代码获得板块类型ID
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public string GetPlateIndexSecCode(string stockCode)
        {
            // Lookup falls back to "-1" for an empty code and for a code that no rule matches.
            string res = "-1";// 0深圳主板，1上海主板，2深圳B股 ,3上海B股,4全部A股,5全部A股和B股,6 中小板,7三板,8创业板,9指数；-1：未知
            if (string.IsNullOrEmpty(stockCode))
                return res;
            // The first matching rule wins, so the order of rule_item entries in the XML decides
            // overlaps. A matched rule with no plate_index returns null, not "-1".
            foreach (StockCodeRule item in this.RuleItems)
            {
                if (item.CheckIsThisPlate(stockCode))
                    return item.PlateIndex;
            }
            return res;
        }
    }

    /// <summary>
    /// 股票策略界面参数服务类
    /// </summary>
    public class StockCodeRulesHelper : Singleton<StockCodeRulesHelper>
    {
        StockCodeRules rules;
        public bool IsEnableCYB = true;    // 创业板选股
        public StockCodeRulesHelper()
        {
        }

        public void SetStockRules(StockCodeRules rules)
        {
            this.rules = rules;
        }

        /// <summary>
        /// 检测是否是创业板
        /// </summary>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        public bool CheckIsCYB(string stockCode)
        {
            // 完整的股票代码长度至少10位
            if (string.IsNullOrEmpty(stockCode) || stockCode.Length < 10)
                return false;
            // The first four characters are dropped before lookup. For example, a 10-character
            // code leaves a 6-character remainder to match.
            string sectorExCode = stockCode.Substring(4);
            // If SetStockRules was never called, plateIndex is null and the check returns false.
            string plateIndex = this.rules?.GetPlateIndexSecCode(sectorExCode); //板块的名称跟服务器匹配，编号有定义，所以按编号获取板块
            // Growth-board codes map to plate index "8". This is an ordinal string comparison, so
            // the value must be exactly "8".
            if (string.Equals(plateIndex, "8"))
                return true;
            return false;
        }
    }
}
