/*
 * Model for one topic or block cell in the discovery grid, holding its aggregate figures and its
 * list of leading stocks. Only the security code is set in the constructor; the other properties
 * are filled in by assignment.
 */
using System.Collections.Generic;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 一个题材及其前三只龙头股
    /// </summary>
    public class TopBlockGroupModel : ViewModelBase
    {
        public TopBlockGroupModel(string secCode)
        {
            SecCode = secCode;
        }

        public string SecCode { get; private set; }

        public int BlockID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 成交额文本（如 "12.3亿"）
        /// </summary>
        public string DealAmount { get; set; }

        public double PctChange { get; set; }

        /// <summary>
        /// Starts as an empty list, so TopBlocks can be enumerated before any stocks are assigned;
        /// TopBlocks reads this property on each access, so it follows a replaced list too.
        /// </summary>
        public List<TopBlockModel> Top_Groups { get; set; } = new List<TopBlockModel>();

        /// <summary>
        /// 格子里逐行显示的龙头股，即 Top_Groups
        /// </summary>
        public IEnumerable<TopBlockModel> TopBlocks => Top_Groups;
    }
}
