/*
 * Describes a security's place within its industry. rank and total arrive as strings, so they must
 * be parsed before comparing, and rankings holds the RankingInfo entries.
 */
using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    public class IndustryInfo
    {
        public string securitycode { get; set; }
        public string securityname { get; set; }
        public string industrycode { get; set; }
        public string industryname { get; set; }
        public string quotatype { get; set; }
        public string rank { get; set; }
        public string total { get; set; }
        public string reportdatedesc { get; set; }
        public string unit { get; set; }
        public List<RankingInfo> rankings { get; set; }
    }
}
