/*
 * Holds one hot theme for a bound view: its code, id, type, name, change and turnover, plus a list
 * of leading stocks that is never null.
 */
using System.Collections.Generic;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 热点题材：题材代码、名称、涨幅、成交额及其前三只龙头股；"NDEFAULT" 为补位的空题材
    /// </summary>
    public class HotBlockModel : ViewModelBase
    {
        public HotBlockModel(string secCode)
        {
            // The code is fixed at construction and can't be changed from outside.
            SecCode = secCode;
        }

        public string SecCode { get; private set; }

        public int BlockId { get; set; }

        public int BlockType { get; set; }

        public string Name { get; set; }

        public double PctChange { get; set; }

        public double DealAmount { get; set; }

        public List<TopBlockModel> TopThreeBlock { get; set; } = new List<TopBlockModel>();
    }
}
