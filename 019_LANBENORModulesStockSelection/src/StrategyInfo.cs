/*
 * Holds one stock-selection strategy as a serializable view model. The XML attributes carry its
 * ID, name, description, usage text and a '|'-separated condition string, while the Conditions
 * array element holds the individual conditions.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Modules.StockSelection
{
    /// <summary>
    /// 选股策略（云选股目录中的一项）：名称、描述、用法说明和它的选股条件
    /// </summary>
    [Serializable]
    public class StrategyInfo : ViewModelBase
    {
        [XmlAttribute(AttributeName = "ID")]
        public int ID { set; get; }

        [XmlAttribute(AttributeName = "Name")]
        public string Name { set; get; }

        [XmlAttribute(AttributeName = "Describe")]
        public string Describe { set; get; }

        [XmlAttribute(AttributeName = "Explain")]
        public string Explain { set; get; }

        /// <summary>
        /// 条件串（条件以 '|' 分隔）
        /// </summary>
        [XmlAttribute(AttributeName = "Condition")]
        public string Condition { set; get; }

        [XmlArray("Conditions")]
        public List<MCondition> Conditions { set; get; }

        /// <summary>
        /// XmlSerializer skips TagInfos, so it is never read from or written to the XML and has to
        /// be filled in code.
        /// </summary>
        [XmlIgnore]
        public List<TagInfo> TagInfos { set; get; }
    }
}
