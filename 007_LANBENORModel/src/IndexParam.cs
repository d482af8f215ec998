using System.Collections.Generic;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    /// <summary>
    /// 指标参数
    /// </summary>
    public class IndexParam
    {
        /// <summary>
        /// 名字
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        [XmlAttribute("Value")]
        public double Value { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        [XmlAttribute("DefaultValue")]
        public double DefaultValue { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        [XmlAttribute("MaxValue")]
        public double MaxValue { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        [XmlAttribute("MinValue")]
        public double MinValue { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [XmlAttribute("Color")]
        public string Color { get; set; }

        /// <summary>
        /// IsEnable carries no XmlAttribute, so XmlSerializer writes it as a child element instead
        /// of an attribute; a freshly built object starts enabled.
        /// </summary>
        public bool IsEnable { get; set; } = true;

        [XmlAttribute("ParamType")]
        public ParamTypeEnum ParamType { get; set; }

        /// <summary>
        /// 参数的可选取值
        /// </summary>
        public List<NumberUpDownWithName> ParamRet { get; set; }

        /// <summary>
        /// 克隆一份 浅拷贝
        /// </summary>
        /// <returns></returns>
        public IndexParam Clone()
        {
            // Shallow copy: every member here is a value type, a string or an enum, so the clone
            // shares no mutable state with the source.
            return (IndexParam)this.MemberwiseClone();
        }


    }
}
