/*
 * Describes a store product: its code and name, its ProductPrice options in ProductPriceVoList,
 * and a long set of display, link, audit, risk and switch fields. Every field other than the price
 * list is a string, so flags such as isBuy or isShow and times such as ctime hold whatever text
 * was supplied, and readers must parse them. No JSON attributes are set, so with Newtonsoft.Json
 * the properties are matched by their own names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LANBENOR.Model
{
    /// <summary>
    /// 产品信息
    /// </summary>
    public class ProductStoreInfoModel
    {
        /// <summary>
        /// Holds one ProductPrice per price option. It stays null until it is set, so check it
        /// before iterating.
        /// </summary>
        public List<ProductPrice> ProductPriceVoList { get; set; }
        public string ProductCode { get; set; }

        public string ProductName { get; set; }

        public string iconImgUrl { get; set; }

        public string caseUrl { get; set; }

        public string isBuy { get; set; }

        public string imgUrl { get; set; }

        public string invalidImgUrl { get; set; }

        public string digest { get; set; }

        public string tag { get; set; }
        public string url { get; set; }

        public string field { get; set; }

        public string appID { get; set; }

        public string burialPoint { get; set; }

        public string serverUrl { get; set; }

        public string backgroundPic { get; set; }

        public string newBackgroundPic { get; set; }

        public string routinePrice { get; set; }

        public string type { get; set; }

        public string status { get; set; }

        public string applyRemark { get; set; }

        public string auditorRemark { get; set; }

        public string creator { get; set; }

        public string Operator { get; set; }

        public string templateUrl { get; set; }

        public string sort { get; set; }
        public string ctime { get; set; }

        public string utime { get; set; }

        public string applyTime { get; set; }

        public string auditorTime { get; set; }

        public string auditorOpertor { get; set; }

        public string RiskGrade { get; set; }

        public string PriceShow { get; set; }

        public string PriceWriter { get; set; }

        /// <summary>
        /// isRiskSwitch and RiskEvaluaswitch are strings rather than bools, so each switch carries
        /// whatever text arrives.
        /// </summary>
        public string isRiskSwitch { get; set; }

        public string RiskEvaluaswitch { get; set; }

        public string barrageSwitch { get; set; }

        public string isInnerBuy { get; set; }

        public string innerBuyPrice { get; set; }

        public string skipUrl { get; set; }

        public string landingPagePrice { get; set; }

        public string version { get; set; }

        public string showDocs { get; set; }

        public string isShow { get; set; }

        public string deliveryScope { get; set; }

        public string isPreSell { get; set; }

        public string contractSwitch { get; set; }

        public string toExamineUrl { get; set; }

        public string hideFlag { get; set; }

        public string buyEvalOrder { get; set; }

        public string specialProductFlag { get; set; }
        /// <summary>
        /// APP客户端跳转url
        /// </summary>
        public string androidUrl { get; set; }

        /// <summary>
        /// IOS客户端跳转url
        /// </summary>
        public string iosUrl { get; set; }

        /// <summary>
        /// 风险测评替换字段
        /// </summary>
        public string RiskEvaluaType { get; set; }

        public string RiskEvaluaProtocol { get; set; }
    }
}
