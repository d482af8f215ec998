/*
 * Property models for search conditions and third-party login data, without the tagged encoding
 * that ProtocolStruct types use. Assigning vtRange in VtConditionSearch rebuilds its vtCondition
 * list, and VtTypeConditionSearch groups several VtConditionSearch entries under one type word.
 */
using LANBENOR.Core;
using System.Collections.Generic;


namespace LANBENOR.Model
{
    // 条件搜索
    public class VtConditionSearch
    {
        private List<string> _vtRange;

        public VtConditionSearch() { }
        public int eField { get; set; }
        public int iIsHot { get; set; }
        public int iIsPrivilege { get; set; }
        public string sFieldShowWord { get; set; }
        public  List<string> vtRange {
            get { return _vtRange; }
            set {
                _vtRange = value;
                // Each assignment rebuilds vtCondition: the list is created on first use or
                // cleared, then one MCondition is added per string in order, duplicates kept.
                // Setting ["A","B"] and then null leaves an empty list.
                if (this.vtCondition == null) {
                    this.vtCondition = new List<MCondition>();
                } else {
                    this.vtCondition.Clear();
                }
                value?.ForEach(a => this.vtCondition.Add(new MCondition() { Value = a}));
            }
        }
        /// <summary>
        /// Assigning this directly does not update vtRange, so the two can drift apart.
        /// </summary>
        public List<MCondition> vtCondition {
            get; set;
        }
        public string sCurrentCondition { get; set; }
        public string sCurrentTitleAndCondition
        {
            // Built on each read from the current sFieldShowWord and sCurrentCondition; nothing is
            // cached.
            get
            {
                return this.sFieldShowWord + l.ej(1628104293) + this.sCurrentCondition;
            }
        }
        public CommandEnum eCommand { get; set; }
    }

    // 第三方登陆信息
    public class VtThirdLoginInfo
    {
        public VtThirdLoginInfo() { }
        // 微信通用
        public string sOpenId { get; set; }
        public string sAccessToken { get; set; }

        // 微信用户信息
        public double? eType { get; set; }
        public string mpParam { get; set; }
        public string sNickName { get; set; }
        public string sFaceUrl { get; set; }

        public string vtFaceData { get; set; }

        // 微博
        public string sfaceUrl { get; set; }
        public string sopenId { get; set; }
        public double? etype { get; set; }
        public string snickName { get; set; }
        public string saccessToken { get; set; }
    }

    public class VtTypeConditionSearch
    {
        public VtTypeConditionSearch() { }
        public int iIsRed { get; set; }
        public string sTypeShowWord { get; set; }
        public List<LANBENOR.Model.VtConditionSearch> vtConditionSearch { get; set; }
    }
}
