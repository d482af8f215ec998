/*
 * Describes one indicator as a settings object that XmlSerializer can round-trip: most properties
 * map to XML attributes, Describiton maps to an element, and IndicatorType is left out of XML.
 * Each new instance gets a fresh id in its constructor. When deserializing, XmlSerializer runs
 * that constructor first and then overwrites UniqueId with the stored attribute if the XML has
 * one.
 */
using System;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    [Serializable]
    public class BaseIndexInfo
    {
        /// <summary>
        /// 指标名称
        /// </summary>
        [XmlAttribute(AttributeName = "IndexName")]
        public string IndexName { get; set; } = string.Empty;

        /// <summary>
        /// 支持指标布局
        /// </summary>
        [XmlAttribute(AttributeName = "SupportLayout")]
        public bool SupportLayout { get; set; } = true;

        /// <summary>
        /// 指标类型
        /// </summary>
        [XmlAttribute(AttributeName = "ImplementIndexType")]
        public IndexType ImplementIndexType { get; set; } = IndexType.Custom;

        /// <summary>
        /// 构造函数，初始化赋值
        /// </summary>
        public BaseIndexInfo()
        {
            // The "N" format gives 32 hex digits with no hyphens. An id read from XML replaces
            // this value, so the generated one is kept only for objects built in code or read from
            // XML that lacks the attribute.
            UniqueId = Guid.NewGuid().ToString("N");
        }

        /// <summary>
        /// 唯一标识，系统内置是从1000开始的
        /// </summary>
        [XmlAttribute(AttributeName = "UniqueId")]
        public string UniqueId { get; set; }

        /// <summary>
        /// 指标显示名称
        /// </summary>
        [XmlAttribute(AttributeName = "DisplayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// 排序序号
        /// </summary>
        [XmlAttribute(AttributeName = "OrderIndex")]
        public int OrderIndex { get; set; }

        /// <summary>
        /// 指标类型
        /// </summary>
        [XmlAttribute(AttributeName = "IndexType")]
        public IndexType IndexType { get; set; }

        /// <summary>
        /// 所属分组类型
        /// </summary>
        [XmlAttribute(AttributeName = "GroupType")]
        public string GroupType { get; set; }

        /// <summary>
        /// 指标描述
        /// </summary>
        [XmlElement("Describiton")]
        public string Describiton
        {
            get { return _describiton; }
            set
            {
                // Only leading '\n' characters are stripped: "\n\nText" becomes "Text", while "
                // \nText" is left unchanged because the leading space stops the trim. A null value
                // stays null through the ?. operator.
                _describiton = value?.TrimStart('\n');
            }
        }

        private string _describiton;//私有字段

        /// <summary>
        /// 内部使用：指标类型
        /// </summary>
        [XmlIgnore]
        public IndicatorType IndicatorType { get; set; }
    }
}
